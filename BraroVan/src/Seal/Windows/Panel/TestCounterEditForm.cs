/*
 * Edits the counters of one digital input, either its work time or its total and partial counters,
 * as chosen by the index passed to the constructor. The constructor shows only the matching group
 * box, resizes the window and loads the last known values into the spinners. The reset buttons
 * zero the spinners and set flags. Apply compares the spinners with the loaded values, sends a
 * reset action code or a register write through the serial link, and closes. Cancel and closing
 * clear the target and references.
 */
using System;
using System.Windows.Forms;
using Seal.Forms;
using Seal.Helpers;
using Seal.Workspace;
using IxvaBex.Rtu.Communication;

namespace Seal.Windows.Panel
{
	public partial class TestCounterEditForm : Form
	{
		TestCounterEditFormIndex _index;
		TargetRtuWrapper _target;
		TestDigitalCounters _references;
		/// <summary>
		/// Values loaded at open; Apply writes a counter only when its spinner differs from these.
		/// </summary>
		decimal _lastTotalValue;
		decimal _lastPartialValue;
		uint _lastWorktime;
		/// <summary>
		/// Set by the reset buttons. Apply sends a reset action instead of a write while the flag
		/// is set and the spinners are still zero.
		/// </summary>
		Boolean _resetTotal, _resetPartial, _resetWorktime;

		public TestCounterEditForm(TargetRtuWrapper target, TestDigitalCounters refs, TestCounterEditFormIndex index)
		{
			InitializeComponent();
			_target = target;
			_references = refs;
			_index = index;

			// With null references the window keeps its designer layout, and Apply neither sends
			// anything nor closes.
			if (_references != null)
			{
				if (_index == TestCounterEditFormIndex.Worktime)
				{
					groupBoxCounters.Visible = false;
					groupBoxWorktime.Visible = true;
					buttonReset.Visible = true;
					//Resize window
					groupBoxWorktime.Left = 12;
					Width = 427;
					Height = 149;

					if (_references.WorkTime.IsUndefined) groupBoxWorktime.Text = string.Format("{0}{1} {2}", Properties.Resources.MonitorEditWorktime, _references.Number.ToString(), "UNDEF");
					else groupBoxWorktime.Text = string.Format("{0}{1}", Properties.Resources.MonitorEditWorktime, _references.Number.ToString());

					_lastWorktime = _references.WorkTime.LastValue;
					setWorktimeValue(_lastWorktime);
				}
				else
				{
					groupBoxCounters.Visible = true;
					groupBoxWorktime.Visible = false;
					buttonReset.Visible = false;
					//Resize window
					groupBoxCounters.Left = 12;
					Width = 427;
					Height = 176;

					if (_references.Total.IsUndefined || _references.Partial.IsUndefined) groupBoxCounters.Text = string.Format("{0}{1} {2}", Properties.Resources.MonitorEditCounter, _references.Number.ToString(), "UNDEF");
					else groupBoxCounters.Text = string.Format("{0}{1}", Properties.Resources.MonitorEditCounter, _references.Number.ToString());

					// A multiplier other than 1 means the spinners show scaled values rather than
					// raw pulses.
					if (_references.Total.Multiplier != 1)
					{
						this.labelTotalUnit.Text = "Unit";
						this.labelPartialUnit.Text = "Unit";
					}
					else
					{
						this.labelTotalUnit.Text = "Pulses";
						this.labelPartialUnit.Text = "Pulses";
					}

					_lastTotalValue = _references.Total.LastScaledValue;
					_lastPartialValue = _references.Partial.LastScaledValue;
					//Update numericUpDown decimal places
					setCountersDecimals(_references.Total.DecimalPlaces);

					// Each assignment raises ValueChanged and so runs checkCounters. Total is set
					// first, and a partial above it lifts the total to the partial value.
					this.numericUpDownTotal.Value = _lastTotalValue;
					this.numericUpDownPartial.Value = _lastPartialValue;
				}
			}
		}

		/// <summary>
		/// Example: 90061 s gives 1 day, 1 h, 1 min, 1 s. The days spinner allows at most 366, and
		/// is raised to fit a larger count.
		/// </summary>
		private void setWorktimeValue(UInt32 count)
		{
			numericUpDownWorkSeconds.Value = (count % 60);
			numericUpDownWorkMinutes.Value = ((count / 60) % 60);
			numericUpDownWorkHours.Value = ((count / 3600) % 24);
			// The maximum is raised before Value is set, because a value above Maximum would
			// throw.
			if ((count / 86400) > numericUpDownWorkDays.Maximum) numericUpDownWorkDays.Maximum = (count / 86400);
			numericUpDownWorkDays.Value = (count / 86400);
		}

		private UInt32 getWorktimeValue()
		{
			UInt32 days = (UInt32)numericUpDownWorkDays.Value;
			UInt32 hours = (UInt32)numericUpDownWorkHours.Value;
			UInt32 minutes = (UInt32)numericUpDownWorkMinutes.Value;
			UInt32 seconds = (UInt32)numericUpDownWorkSeconds.Value;

			// With the default days limit the largest result is 31708799, which fits in UInt32.
			return (days * 86400) + (hours * 3600) + (minutes * 60) + seconds;
		}

		/// <summary>
		/// Set the counter deciaml places and limits
		/// </summary>
		/// <param name="decimals"></param>
		private void setCountersDecimals(int decimals)
		{
			// Check decimal limits
			Decimal maxLimit = 999999999 / (Decimal)Math.Pow(10, decimals);
			// For example, 2 decimals gives a maximum of 9999999.99 and an increment of 0.01, so
			// the nine digits of the raw limit are kept.
			Decimal minLimit = 0;
			Decimal increment = (1 / (Decimal)Math.Pow(10, decimals));

			// Apply the counter settings
			this.numericUpDownTotal.DecimalPlaces = decimals;
			this.numericUpDownTotal.Maximum = maxLimit;
			this.numericUpDownTotal.Minimum = minLimit;
			this.numericUpDownTotal.Increment = increment;

			this.numericUpDownPartial.DecimalPlaces = decimals;
			this.numericUpDownPartial.Maximum = maxLimit;
			this.numericUpDownPartial.Minimum = minLimit;
			this.numericUpDownPartial.Increment = increment;
		}

		/// <summary>
		/// Keeps partial at or below total by raising total. For example, with partial 5, entering
		/// total 3 snaps total back to 5. The assignment raises ValueChanged again, but the
		/// condition is then false, so it stops.
		/// </summary>
		private void checkCounters()
		{
			if (numericUpDownTotal.Value < numericUpDownPartial.Value)
			{
				this.numericUpDownTotal.Value = numericUpDownPartial.Value;
			}
		}

		#region Event Handlers

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			_references = null;
			_target = null;
			this.Close();
		}

		private void buttonApply_Click(object sender, EventArgs e)
		{
			if(_references != null)
			{
				if(_index == TestCounterEditFormIndex.Worktime)
				{
					if(_resetWorktime == true)
					{
						//Build the action code
						UInt32 cmdReset = _target.DebugWrapper.GetActionCode("DIN", _references.Index, "RESET.WRK");

						WorkspaceManager.SerialComm.SendCommandAction(cmdReset);
					}
					else
					{
						UInt32 valueSent = getWorktimeValue();

						//if the work time has changed, send the new value to the RTU
						if(_lastWorktime != valueSent)
						{
							_references.WorkTime.Request.SetRegU32(valueSent, true);
							WorkspaceManager.SerialComm.SendWriteRequest(_references.WorkTime.Request);
						}
					}
				}
				else
				{
					// The total reset is sent only while both spinners are still zero after RESET
					// was pressed. An edit after the reset falls through to normal writes.
					if(_resetTotal == true && numericUpDownTotal.Value == Decimal.Zero && numericUpDownPartial.Value == 0)
					{
						UInt32 cmdResetTot = _target.DebugWrapper.GetActionCode("DIN", _references.Index, "RESET.TOT");

						WorkspaceManager.SerialComm.SendCommandAction(cmdResetTot);
					}
					else
					{
						//if the total has changed, send the new value to the RTU
						if(numericUpDownTotal.Value != this._lastTotalValue)
						{
							// The spinner value is converted back through the Total object before
							// it is written as a 32-bit register.
							UInt32 valueSent = _references.Total.ConvertUnitToCounter(numericUpDownTotal.Value);
							_references.Total.Request.SetRegU32(valueSent, true);
							WorkspaceManager.SerialComm.SendWriteRequest(_references.Total.Request);
						}
						// Checked apart from the total write, so a partial reset can be sent
						// together with a new total.
						if(_resetPartial == true && numericUpDownPartial.Value == Decimal.Zero)
						{
							UInt32 cmdResetCnt = _target.DebugWrapper.GetActionCode("DIN", _references.Index, "RESET.CNT");

							WorkspaceManager.SerialComm.SendCommandAction(cmdResetCnt);
						}
						else
						{
							//if the partial has changed, send the new value to the RTU
							if(numericUpDownPartial.Value != this._lastPartialValue)
							{
								UInt32 valueSent = _references.Partial.ConvertUnitToCounter(numericUpDownPartial.Value);
								_references.Partial.Request.SetRegU32(valueSent, true);
								WorkspaceManager.SerialComm.SendWriteRequest(_references.Partial.Request);
							}
						}
					}
				}

				// Closing happens only inside the null check.
				this.Close();
			}
		}

		private void buttonResetTotal_Click(object sender, EventArgs e)
		{
			// Partial is zeroed first. Zeroing total while partial is non-zero would let
			// checkCounters raise total back to partial.
			this.numericUpDownPartial.Value = Decimal.Zero;
			this.numericUpDownTotal.Value = Decimal.Zero;
			this._resetTotal = true;
		}

		private void buttonResetPartial_Click(object sender, EventArgs e)
		{
			this.numericUpDownPartial.Value = Decimal.Zero;
			this._resetPartial = true;
		}

		private void buttonReset_Click(object sender, EventArgs e)
		{
			setWorktimeValue(0);
			// The flag is set after the spinners are zeroed. Changing the days value raises
			// ValueChanged, which clears the flag.
			_resetWorktime = true;
		}

		private void numericUpDownTotal_ValueChanged(object sender, EventArgs e)
		{
			this.checkCounters();
		}

		private void numericUpDownPartial_ValueChanged(object sender, EventArgs e)
		{
			this.checkCounters();
		}

		/// <summary>
		/// Only the days spinner is wired to this handler. A days change after a reset clears the
		/// flag, so Apply writes the entered time instead of resetting.
		/// </summary>
		private void numericUpDownWorktime_ValueChanged(object sender, EventArgs e)
		{
			this._resetWorktime = false;
		}

		private void TestCounterEditForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this._target = null;
			this._references = null;
		}

		private void buttonShowHelp_Click(object sender, EventArgs e)
		{
			//This generate the language neutral help keys
			if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());

			WorkspaceManager.ShowHelp(this, "1008");
		}

		#endregion
	}
}
