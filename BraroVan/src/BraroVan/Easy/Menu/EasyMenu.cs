/*
 * Builds a collapsible side menu from a flat list of TabElement sections. Each container section
 * becomes a top-docked Panel with a clickable title Label, and each non-container section after it
 * becomes a flat Button in that panel, tagged with a ButtonTag that points back to its module, its
 * panel and itself. InitMenu must run before Show, Hilight or Clear, because those walk
 * ButtonList, which InitMenu creates. Clicking a button records it in Selected, hides every module
 * view, shows the chosen one and raises OnChangeFocus. Clicking a title toggles the panel's
 * height, and TotalHeight then resizes the control to the sum of its panels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BraroVan.Easy.Tabs;

namespace BraroVan.Easy.Menu {
    public partial class EasyMenu : System.Windows.Forms.UserControl {
        /// <summary>
        /// Height in pixels of each title label and button; panel heights are computed as multiples
        /// of it.
        /// </summary>
        private const int ELEMENT_HEIGHT = 24;
        private const int PANELS_DISTANCE = 1;

        /// <summary>
        /// Every button made by the last InitMenu call, in section order; Show, Hilight and Clear
        /// iterate it.
        /// </summary>
        private List<Button> ButtonList;
        /// <summary>
        /// The currently chosen button; the hover handlers leave it alone so it keeps its
        /// highlighted style and selected icon.
        /// </summary>
        private Button Selected;

        /// <summary>
        /// Raised with a null sender and null args whenever a module receives focus, both from
        /// InitMenu for the first visible entry and from ButtonClick.
        /// </summary>
        public event EventHandler OnChangeFocus;



        public EasyMenu() {
            InitializeComponent();
        }

        /// <summary>
        /// Reapplies the icon of every button in every panel from Selected and the module's
        /// Incomplete flag. Title labels are skipped because their Tag is null. UpdateButtonIcon
        /// calls this when a module raises UpdateButton.
        /// </summary>
        public void RefreshStatus() {
            foreach (Control Panel in this.Controls) {
                if (Panel is Panel) {
                    foreach (Control Button in Panel.Controls) {
                        if (((ButtonTag)Button.Tag) != null) {
                            ((Button)Button).Image = GetButtonImage(Selected == ((Button)Button), (ButtonTag)Button.Tag);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sections are read in order: a container starts a new panel, and every non-container is
        /// added to the panel most recently started, so the list is expected to open with a
        /// container. The first visible non-container entry becomes Selected, and its module gets
        /// onFocus.
        /// </summary>
        public void InitMenu(List<TabElement> Sections) {
            bool Focus = false;
            int NumberOfVisibles = 0;
            Panel Panel = null;
            Image IconPanel = null;
            ButtonList = new List<Button>();

            this.BackColor = System.Drawing.SystemColors.Control;

            foreach (TabElement Section in Sections) {
                if (Section.IsContainer) {
                    //Prepare last panel height
                    if (Panel != null) {
                        // Closes off the previous panel before a new one starts. A collapsible
                        // panel (int Tag) starts collapsed at 25 px, with Tag recording that
                        // height. A fixed panel gets room for its title plus its visible buttons,
                        // e.g. 3 visible buttons give (3 + 1) * 24 = 96.
                        if (Panel.Tag != null) {
                            Panel.Height = 25;
                            Panel.Tag = Panel.Height;
                        } else {
                            Panel.Height = ((NumberOfVisibles + 1) * ELEMENT_HEIGHT);
                        }
                    }
                    // Reset so the count covers only the buttons of the panel about to be created.
                    NumberOfVisibles = 0;

                    //Create Next Panel
                    Panel = new Panel();
                    Panel.Dock = DockStyle.Top;
                    Panel.BackColor = System.Drawing.SystemColors.Control;
                    Panel.Width = this.Width;


                    IconPanel = null;
                    // Fixed sections cannot be collapsed: a null Tag makes PanelOnClick skip the
                    // height toggle.
                    if (Section.Fixed) {
                        Panel.Tag = null;
                        IconPanel = Icons.Images[1];
                    } else {
                        // A non-null int Tag marks the panel as collapsible; the 0 is replaced by
                        // its real height when the panel is closed off.
                        Panel.Tag = 0;
                        IconPanel = Icons.Images[0];
                    }

                    {
                        // The title label is always the panel's first child, which PanelOnClick
                        // relies on when it swaps the arrow image through Controls[0].
                        Label TitlePanel = new Label() {
                            Text = " " + Section.Title,
                            Location = new Point(0, 0),
                            AutoSize = false,
                            Width = Panel.Width,
                            Height = EasyMenu.ELEMENT_HEIGHT,
                            BackColor = System.Drawing.SystemColors.MenuHighlight,
                            ForeColor = System.Drawing.SystemColors.ControlLightLight,
                            TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                            Image = IconPanel,
                            ImageAlign = System.Drawing.ContentAlignment.MiddleRight
                        };
                        // Title clicks go to PanelClick, which finds the panel through the label's
                        // Parent.
                        TitlePanel.Click += new EventHandler(PanelClick);
                        Panel.Controls.Add(TitlePanel);
                    }
                    this.Controls.Add(Panel);

                    // A hidden panel stays in Controls, and TotalHeight still adds its height.
                    Panel.Visible = Section.Visible;

                    Panel.BringToFront();
                } else {
                    Button Button = new Button();
                    Button.Width = this.Width;
                    Button.Height = EasyMenu.ELEMENT_HEIGHT;
                    Button.FlatStyle = FlatStyle.Flat;
                    Button.TextAlign = ContentAlignment.MiddleLeft;
                    Button.FlatAppearance.BorderSize = 0;
                    Button.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDarkDark;

                    Button.MouseEnter += new EventHandler(Button_MouseEnter);
                    Button.MouseLeave += new EventHandler(Button_MouseLeave);
                    Button.Click += new EventHandler(ButtonClick);
                    // Leading spaces indent the button text under the panel title.
                    Button.Text = "     " + Section.Title;

                    // The tag lets the click handlers and Show reach the module, the owning panel
                    // and the button from the button alone.
                    Button.Tag = new ButtonTag() {
                        TabRef = Section.TabRef,
                        PanelRef = Panel,
                        ButtonRef = Button,
                        Type = Section.Type
                    };
                    // Until a focused entry has been found, buttons get the selected-style icon;
                    // RefreshStatus later resets icons from Selected.
                    Button.Image = GetButtonImage(!Focus, (ButtonTag)Button.Tag);
                    Button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;

                    Button.Visible = Section.Visible;
                    Button.Dock = DockStyle.Bottom;
                    Button.BringToFront();

                    // Subscribing lets a module whose state changes ask for all icons to be
                    // refreshed.
                    if (Section.TabRef != null) {
                        ((TModule)Section.TabRef).UpdateButton += new EventHandler(UpdateButtonIcon);
                    }
                    // Only visible buttons count toward a fixed panel's height.
                    if (Button.Visible) {
                        NumberOfVisibles++;
                    };

                    // Only the first visible entry in the whole list is selected; hidden entries
                    // are passed over even when they come first.
                    if (!Focus && Section.Visible) {
                        Selected = Button;
                        SetButtonStyle(1, Button);
                        if (Section.TabRef != null) {
                            ((IModule)Section.TabRef).onFocus();
                            if (this.OnChangeFocus != null) {
                                OnChangeFocus(null, null);
                            }
                        }
                        Focus = true;
                    } else {
                        SetButtonStyle(0, Button);
                    }
                    Panel.Controls.Add(Button);
                    ButtonList.Add(Button);


                }
            }
            // Closes off the last panel the same way, except that a fixed last panel gets 10 extra
            // pixels, e.g. 3 visible buttons give 96 + 10 = 106.
            if (Panel != null) {
                if (Panel.Tag != null) {
                    Panel.Height = 25;
                    Panel.Tag = Panel.Height;
                } else {
                    Panel.Height = ((NumberOfVisibles + 1) * ELEMENT_HEIGHT) + 10;
                }

            }
            TotalHeight();
        }

        /// <summary>
        /// Adds up the heights of all child panels, visible or not, into this control's Height, and
        /// stretches every child of each panel to the current width. It runs after building, after
        /// each title toggle and on Resize.
        /// </summary>
        private void TotalHeight() {
            int Total = 0;

            foreach (Control Panel in this.Controls) {
                if (Panel is Panel) {
                    Total += Panel.Height;
                    foreach (Control c in Panel.Controls) {
                        c.Width = this.Width;
                    }
                }
            }
            this.Height = Total;
        }

        /// <summary>
        /// Hovering gives an unselected button the highlighted style and selected icon; the
        /// selected button is left as it is.
        /// </summary>
        private void Button_MouseEnter(object sender, EventArgs e) {
            Button Button = (Button)sender;
            if (Selected == Button) {
                return;
            }
            SetButtonStyle(1, Button);
            Button.Image = GetButtonImage(true, (ButtonTag)Button.Tag);

        }

        /// <summary>
        /// Restores the normal look when the pointer leaves, again skipping the selected button so
        /// it keeps its highlight.
        /// </summary>
        private void Button_MouseLeave(object sender, EventArgs e) {
            Button Button = (Button)sender;
            if (Selected == Button) {
                return;
            }
            SetButtonStyle(0, Button);
            Button.Image = GetButtonImage(false, (ButtonTag)Button.Tag);
        }

        /// <summary>
        /// First resets every button to the normal style and icon and hides every module view. Then
        /// it highlights the clicked button, shows and focuses its module and raises OnChangeFocus.
        /// An entry without a module only becomes selected.
        /// </summary>
        private void ButtonClick(object Sender, EventArgs e) {
            Button Button = (Button)Sender;
            Selected = Button;
            foreach (Control Panel in this.Controls) {
                if (Panel is Panel) {
                    foreach (Control Button1 in Panel.Controls) {
                        // Only Buttons carry a ButtonTag; the title Label is skipped here.
                        if (Button1 is Button) {
                            SetButtonStyle(0, (Button)Button1);
                            ((Button)Button1).Image = GetButtonImage(false, (ButtonTag)Button1.Tag);

                            if (((ButtonTag)Button1.Tag).TabRef != null) {
                                ((TModule)((ButtonTag)Button1.Tag).TabRef).Visible = false;
                            }
                        }
                    }
                }
            }

            SetButtonStyle(1, Button);
            Button.Image = GetButtonImage(true, (ButtonTag)Button.Tag);


            if (((ButtonTag)Button.Tag).TabRef != null) {
                ((TModule)((ButtonTag)Button.Tag).TabRef).Visible = true;
                ((IModule)((ButtonTag)Button.Tag).TabRef).onFocus();
                if (this.OnChangeFocus != null) {
                    OnChangeFocus(null, null);
                }
            }


        }

        /// <summary>
        /// Counts visible children including the title label, so the result is the number of
        /// visible buttons plus one.
        /// </summary>
        private int ConttrolsVisible(Panel Panel) {
            int counter = 0;
            foreach (Control c in Panel.Controls) {
                counter += c.Visible ? 1 : 0;
            }
            return counter;
        }

        private void PanelClick(object Sender, EventArgs e) {
            PanelOnClick((Panel)((Label)Sender).Parent);
        }

        /// <summary>
        /// Toggles a collapsible panel. A Tag of 25 means collapsed, so the panel expands to 24 px
        /// per visible child, e.g. a title and 3 visible buttons give 96. Any other height
        /// collapses it to 25, and Tag then records the new height. A fixed panel (null Tag) keeps
        /// its height, but the total is still recomputed.
        /// </summary>
        private void PanelOnClick(Panel Panel) {
            if (Panel.Tag != null) {
                if (((int)(Panel.Tag)) == 25) {
                    Panel.Height = ELEMENT_HEIGHT * ConttrolsVisible(Panel);
                    ((System.Windows.Forms.Label)Panel.Controls[0]).Image = Icons.Images[1];
                } else {
                    Panel.Height = 25;
                    ((System.Windows.Forms.Label)Panel.Controls[0]).Image = Icons.Images[0];
                }
                Panel.Tag = Panel.Height;
            }
            TotalHeight();
        }

        /// <summary>
        /// The parameter hides the field of the same name. A selected entry gets Icons[1] and any
        /// other gets Icons[2], except that a module flagged Incomplete gets the matching
        /// ButonIcons image instead.
        /// </summary>
        private Image GetButtonImage(bool Selected, ButtonTag Tag) {
            if (Selected) {
                if (Tag.TabRef == null) {
                    return Icons.Images[1];
                } else if (((TModule)Tag.TabRef).Incomplete) {
                    return ButonIcons.Images[0];
                } else {
                    return Icons.Images[1];
                }
            } else {
                if (Tag.TabRef == null) {
                    return Icons.Images[2];
                } else if (((TModule)Tag.TabRef).Incomplete) {
                    return ButonIcons.Images[1];
                } else {
                    return Icons.Images[2];
                }
            }
        }

        /// <summary>
        /// States 0 and 1 set both colors, while 2 and 3 change only ForeColor, so the back color
        /// of the earlier state stays.
        /// </summary>
        private void SetButtonStyle(int State, Button Button) {
            switch (State) {
                case 0: //Normal
                    Button.ForeColor = System.Drawing.SystemColors.ControlText;
                    Button.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 1: //Hover
                    Button.ForeColor = System.Drawing.SystemColors.ControlLightLight;
                    Button.BackColor = System.Drawing.SystemColors.ControlDarkDark;
                    break;
                case 2: //Active 
                    Button.ForeColor = System.Drawing.Color.ForestGreen;
                    break;
                case 3: //ActiveSelected 
                    Button.ForeColor = System.Drawing.Color.GreenYellow;
                    break;
            }
        }

        private void EasyMenu_Resize(object sender, EventArgs e) {
            this.TotalHeight();
        }

        /// <summary>
        /// Matches each button's module by the full name of its runtime type against the
        /// BraroVan.Easy.Tabs namespace plus Name. For a match it toggles the owning panel through
        /// PanelOnClick, which can collapse an open panel, and then selects the button. Every
        /// matching button is acted on.
        /// </summary>
        public void Show(string Name) {
            foreach (Button Button in ButtonList) {
                ButtonTag TagElement = (ButtonTag)Button.Tag;
                if (TagElement.TabRef != null) {
                    if (TagElement.TabRef.GetType().ToString() == "BraroVan.Easy.Tabs." + Name) {
                        this.PanelOnClick((Panel)TagElement.PanelRef);
                        this.ButtonClick(TagElement.ButtonRef, null);
                    }
                }
            }
        }

        /// <summary>
        /// Detaches the modules from the button tags and the sections and removes all panels;
        /// ButtonList and Selected keep the old buttons until the next InitMenu.
        /// </summary>
        internal void Clear(List<TabElement> Sections) {
            foreach (Button Button in ButtonList) {
                ButtonTag TagElement = (ButtonTag)Button.Tag;
                TagElement.TabRef = null;
            }
            this.Controls.Clear();
            foreach (TabElement TabSec in Sections) {
                TabSec.TabRef = null;
            }
        }

        internal void ChangeAsset(string asset) {
        }

        /// <summary>
        /// Buttons whose module matches the section's turn green (2), or green-yellow (3) if
        /// selected. With Search false, every other button goes back to its hover or normal style;
        /// with Search true, the others keep their style, so marks from earlier calls remain. A
        /// section with a null TabRef matches every button that has none.
        /// </summary>
        internal void Hilight(TabElement Section, bool Search = false) {
            foreach (Button Button in ButtonList) {
                if (((ButtonTag)Button.Tag).TabRef == Section.TabRef) {
                    if (Selected == Button) {
                        SetButtonStyle(3, Button);
                    } else {
                        SetButtonStyle(2, Button);
                    }
                } else if (!Search) {
                    if (Selected == Button) {
                        SetButtonStyle(1, Button);
                    } else {
                        SetButtonStyle(0, Button);
                    }
                }
            }
        }

        void UpdateButtonIcon(object sender, EventArgs e) {
            this.RefreshStatus();
        }

    }
}
