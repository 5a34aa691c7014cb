namespace BraroVan.Properties {
    using System;
    
    
    /// <summary>
    ///   Classe di risorsa fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder.
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen.
    // oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce la cache dell'istanza ResourceManager utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BraroVan.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorsa fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddConfiguration {
            get {
                return ResourceManager.GetString("AddConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Add group....
        /// </summary>
        internal static string AddGroup {
            get {
                return ResourceManager.GetString("AddGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Add Modbus device....
        /// </summary>
        internal static string AddModbusDevice {
            get {
                return ResourceManager.GetString("AddModbusDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Add Modbus module....
        /// </summary>
        internal static string AddModbusModule {
            get {
                return ResourceManager.GetString("AddModbusModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Add Modbus request....
        /// </summary>
        internal static string AddModbusRequest {
            get {
                return ResourceManager.GetString("AddModbusRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Add Modbus TCP/IP bridge....
        /// </summary>
        internal static string AddModbusTcpIpBridge {
            get {
                return ResourceManager.GetString("AddModbusTcpIpBridge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Add Modbus TCP/IP gateway....
        /// </summary>
        internal static string AddModbusTcpIpGateway {
            get {
                return ResourceManager.GetString("AddModbusTcpIpGateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Add Modbus TCP/IP server....
        /// </summary>
        internal static string AddModbusTcpIpServer {
            get {
                return ResourceManager.GetString("AddModbusTcpIpServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Add profile....
        /// </summary>
        internal static string AddProfile {
            get {
                return ResourceManager.GetString("AddProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Add user....
        /// </summary>
        internal static string AddUser {
            get {
                return ResourceManager.GetString("AddUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap AddUserDisabledIcon {
            get {
                object obj = ResourceManager.GetObject("AddUserDisabledIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap AddUserGroupDisabledIcon {
            get {
                object obj = ResourceManager.GetObject("AddUserGroupDisabledIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap AddUserGroupIcon {
            get {
                object obj = ResourceManager.GetObject("AddUserGroupIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap AddUserIcon {
            get {
                object obj = ResourceManager.GetObject("AddUserIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap AddUserProfileDisabledIcon {
            get {
                object obj = ResourceManager.GetObject("AddUserProfileDisabledIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap AddUserProfileIcon {
            get {
                object obj = ResourceManager.GetObject("AddUserProfileIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Error while downloading update..
        /// </summary>
        internal static string ApplciationUpdateError {
            get {
                return ResourceManager.GetString("ApplciationUpdateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a No update file available..
        /// </summary>
        internal static string ApplciationUpdateNotFound {
            get {
                return ResourceManager.GetString("ApplciationUpdateNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The update has been downloaded.
        ///Please restart application to complete the update procedure.
        ///
        ///Do you want to restart the application now ?.
        /// </summary>
        internal static string ApplicationUpdateReadyWarning {
            get {
                return ResourceManager.GetString("ApplicationUpdateReadyWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Software update.
        /// </summary>
        internal static string ApplicationUpdateTitle {
            get {
                return ResourceManager.GetString("ApplicationUpdateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Jobs complete..
        /// </summary>
        internal static string BuildComplete {
            get {
                return ResourceManager.GetString("BuildComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errors occured during build..
        /// </summary>
        internal static string BuildError {
            get {
                return ResourceManager.GetString("BuildError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The Build procedure cannot be started because Guid collisions.
        ///A Guid collision is produced when a documents written with BraroVan is opened and manually copied by duplicating it in a different directory.
        ///If you want to proceed you you are sure none other open or referenced documents has same Guid.
        ///Please modify ProjectGuid on cnp document opening it with notepad or any other text editor.
        ///The ProjectGuid can be find on line 2. Please reference to .cnp files, not to .cns ones..
        /// </summary>
        internal static string BuildGuidCollision {
            get {
                return ResourceManager.GetString("BuildGuidCollision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BuildIcon {
            get {
                object obj = ResourceManager.GetObject("BuildIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Build error..
        /// </summary>
        internal static string BuildNotFoundError {
            get {
                return ResourceManager.GetString("BuildNotFoundError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BuildSolution {
            get {
                object obj = ResourceManager.GetObject("BuildSolution", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BusChannel {
            get {
                object obj = ResourceManager.GetObject("BusChannel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BusChannelDisabled {
            get {
                object obj = ResourceManager.GetObject("BusChannelDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BusChannelTcpIp {
            get {
                object obj = ResourceManager.GetObject("BusChannelTcpIp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BusChannelTcpIpDisabled {
            get {
                object obj = ResourceManager.GetObject("BusChannelTcpIpDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BusNode {
            get {
                object obj = ResourceManager.GetObject("BusNode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BusNodeDisabled {
            get {
                object obj = ResourceManager.GetObject("BusNodeDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BusNodeTcpIp {
            get {
                object obj = ResourceManager.GetObject("BusNodeTcpIp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BusNodeTcpIpDisabled {
            get {
                object obj = ResourceManager.GetObject("BusNodeTcpIpDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BusTag {
            get {
                object obj = ResourceManager.GetObject("BusTag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BusTagDisabled {
            get {
                object obj = ResourceManager.GetObject("BusTagDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BusTagTcpIp {
            get {
                object obj = ResourceManager.GetObject("BusTagTcpIp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap BusTagTcpIpDisabled {
            get {
                object obj = ResourceManager.GetObject("BusTagTcpIpDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonBackIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonBackIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDisableIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonDisableIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonEnableIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonEnableIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonFalseIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonFalseIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHelpIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonHelpIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonIgnoreIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonIgnoreIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonInFalseIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonInFalseIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonInTrueIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonInTrueIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonMinusIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonMinusIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonNextIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonNextIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonOpenIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonOpenIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonOutIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonOutIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPlay {
            get {
                object obj = ResourceManager.GetObject("ButtonPlay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPlusIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonPlusIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPrevIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonPrevIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonRefreshIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonRefreshIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonShortcut {
            get {
                object obj = ResourceManager.GetObject("ButtonShortcut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonStop {
            get {
                object obj = ResourceManager.GetObject("ButtonStop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ButtonTrueIcon {
            get {
                object obj = ResourceManager.GetObject("ButtonTrueIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Program:.
        /// </summary>
        internal static string CalendarDayProgram {
            get {
                return ResourceManager.GetString("CalendarDayProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancel.
        /// </summary>
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to send the RTU date and time..
        /// </summary>
        internal static string ClockSetErr {
            get {
                return ResourceManager.GetString("ClockSetErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a RTU date and time were successfully updated..
        /// </summary>
        internal static string ClockSetOK {
            get {
                return ResourceManager.GetString("ClockSetOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Close.
        /// </summary>
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The configuration may not be consistent with the one saved on the RTU, do you want to close?.
        /// </summary>
        internal static string CloseDataFormMessage {
            get {
                return ResourceManager.GetString("CloseDataFormMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a  Do you want to undo &quot;{0}&quot;?.
        /// </summary>
        internal static string ConfirmRedo {
            get {
                return ResourceManager.GetString("ConfirmRedo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a  Do you want to undo &quot;{0}&quot;?.
        /// </summary>
        internal static string ConfirmUndo {
            get {
                return ResourceManager.GetString("ConfirmUndo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Control_ProgressBar {
            get {
                object obj = ResourceManager.GetObject("Control_ProgressBar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Copy to.
        /// </summary>
        internal static string CopyTo {
            get {
                return ResourceManager.GetString("CopyTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DatabaseIcon {
            get {
                object obj = ResourceManager.GetObject("DatabaseIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a n/a.
        /// </summary>
        internal static string DefaultUnit {
            get {
                return ResourceManager.GetString("DefaultUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Delta sampling time (sec, &gt; 60 sec):.
        /// </summary>
        internal static string DeltaSamplingTime {
            get {
                return ResourceManager.GetString("DeltaSamplingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The document &quot;{0}&quot; is in old format and will be updated when saved with a newer version..
        /// </summary>
        internal static string DocumentFormatError {
            get {
                return ResourceManager.GetString("DocumentFormatError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The document &quot;{0}&quot; is written by an newer version of the application.
        ///The document may not be intepreted correctly. Please close and update the application..
        /// </summary>
        internal static string DocumentVersionError {
            get {
                return ResourceManager.GetString("DocumentVersionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Easy logic files (*.cnp;*.cns)|*.cnp;*.cns.
        /// </summary>
        internal static string EasyExtensionFilter {
            get {
                return ResourceManager.GetString("EasyExtensionFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Edit Configuration.
        /// </summary>
        internal static string EditConfiguration {
            get {
                return ResourceManager.GetString("EditConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Edit group.
        /// </summary>
        internal static string EditGroup {
            get {
                return ResourceManager.GetString("EditGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Edit Profile.
        /// </summary>
        internal static string EditProfile {
            get {
                return ResourceManager.GetString("EditProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Edit User.
        /// </summary>
        internal static string EditUser {
            get {
                return ResourceManager.GetString("EditUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ElementAddIcon {
            get {
                object obj = ResourceManager.GetObject("ElementAddIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ElementDisabledIcon {
            get {
                object obj = ResourceManager.GetObject("ElementDisabledIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ElementIcon {
            get {
                object obj = ResourceManager.GetObject("ElementIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ElementSelectedIcon {
            get {
                object obj = ResourceManager.GetObject("ElementSelectedIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to initiate RTU connection.
        ///Please check cable and COM port selection.
        ///
        ///.
        /// </summary>
        internal static string ErrorRtuConnection {
            get {
                return ResourceManager.GetString("ErrorRtuConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Too many fast commands, not possible to start another..
        /// </summary>
        internal static string FastCommandOverflow {
            get {
                return ResourceManager.GetString("FastCommandOverflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap FirmwareIcon {
            get {
                object obj = ResourceManager.GetObject("FirmwareIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap FolderCloseIcon {
            get {
                object obj = ResourceManager.GetObject("FolderCloseIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap FolderOpenIcon {
            get {
                object obj = ResourceManager.GetObject("FolderOpenIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Seal RTU haven&apos;t authentication for Web/Ftp server. Please check it..
        /// </summary>
        internal static string FtpUncheckAuthServerError {
            get {
                return ResourceManager.GetString("FtpUncheckAuthServerError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a File upload on RTU..
        /// </summary>
        internal static string FtpUpload {
            get {
                return ResourceManager.GetString("FtpUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a File upload completed..
        /// </summary>
        internal static string FtpUploadCompleted {
            get {
                return ResourceManager.GetString("FtpUploadCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Waiting RTU request....
        /// </summary>
        internal static string FtpWaitRequest {
            get {
                return ResourceManager.GetString("FtpWaitRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Waiting RTU response....
        /// </summary>
        internal static string FtpWaitResponse {
            get {
                return ResourceManager.GetString("FtpWaitResponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gain:.
        /// </summary>
        internal static string FunctionGain {
            get {
                return ResourceManager.GetString("FunctionGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Offset:.
        /// </summary>
        internal static string FunctionOffset {
            get {
                return ResourceManager.GetString("FunctionOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Samples:.
        /// </summary>
        internal static string FunctionSamples {
            get {
                return ResourceManager.GetString("FunctionSamples", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap GenerateIcon {
            get {
                object obj = ResourceManager.GetObject("GenerateIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap GenerateOfflineIcon {
            get {
                object obj = ResourceManager.GetObject("GenerateOfflineIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap GraphIcon {
            get {
                object obj = ResourceManager.GetObject("GraphIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap GraphPanelBackgroundImageTile {
            get {
                object obj = ResourceManager.GetObject("GraphPanelBackgroundImageTile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap GraphPanelIcon {
            get {
                object obj = ResourceManager.GetObject("GraphPanelIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ImportPhonebook {
            get {
                object obj = ResourceManager.GetObject("ImportPhonebook", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap InfoIcon {
            get {
                object obj = ResourceManager.GetObject("InfoIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Invalid Email address..
        /// </summary>
        internal static string InvalidEmailAddress {
            get {
                return ResourceManager.GetString("InvalidEmailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to add folder.
        ///Please check that folders doesn&apos;t have any of those characters { &quot;\&quot;, /, :, *, ?, &quot;|&quot;, and &quot;|&quot; }.
        ///
        ///.
        /// </summary>
        internal static string InvalidFolderName {
            get {
                return ResourceManager.GetString("InvalidFolderName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Invalid IP address..
        /// </summary>
        internal static string InvalidIpAddress {
            get {
                return ResourceManager.GetString("InvalidIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Invalid phone number format. Please check it. It has to start with &quot;+&quot; with numbers separed by white spaces..
        /// </summary>
        internal static string InvalidPhoneNumber {
            get {
                return ResourceManager.GetString("InvalidPhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Invalid PIN..
        /// </summary>
        internal static string InvalidPIN {
            get {
                return ResourceManager.GetString("InvalidPIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Invalid URL address..
        /// </summary>
        internal static string InvalidURLAddress {
            get {
                return ResourceManager.GetString("InvalidURLAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Connect.
        /// </summary>
        internal static string LabelConnect {
            get {
                return ResourceManager.GetString("LabelConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a connected.
        /// </summary>
        internal static string LabelConnected {
            get {
                return ResourceManager.GetString("LabelConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Connected to:.
        /// </summary>
        internal static string LabelConnectedTo {
            get {
                return ResourceManager.GetString("LabelConnectedTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Disconnect.
        /// </summary>
        internal static string LabelDisconnect {
            get {
                return ResourceManager.GetString("LabelDisconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Network configuration:.
        /// </summary>
        internal static string LabelNetworkConfiguration {
            get {
                return ResourceManager.GetString("LabelNetworkConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a DHCP enabled.
        /// </summary>
        internal static string LabelNetworkConfigurationDHCP {
            get {
                return ResourceManager.GetString("LabelNetworkConfigurationDHCP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Searching....
        /// </summary>
        internal static string LabelSearching {
            get {
                return ResourceManager.GetString("LabelSearching", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap LoadProjectIcon {
            get {
                object obj = ResourceManager.GetObject("LoadProjectIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap LogoIcon {
            get {
                object obj = ResourceManager.GetObject("LogoIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap MasterBusIcon {
            get {
                object obj = ResourceManager.GetObject("MasterBusIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap MessageIcon {
            get {
                object obj = ResourceManager.GetObject("MessageIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modbus address value error..
        /// </summary>
        internal static string ModbusAddressError {
            get {
                return ResourceManager.GetString("ModbusAddressError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modbus request bit mismatch TX Slave address sequence..
        /// </summary>
        internal static string ModbusBitAccessError {
            get {
                return ResourceManager.GetString("ModbusBitAccessError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remote Modbus Slave registers are read only..
        /// </summary>
        internal static string ModbusReadOnlyError {
            get {
                return ResourceManager.GetString("ModbusReadOnlyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modbus request word mismatch TX Slave address sequence..
        /// </summary>
        internal static string ModbusWordAccessError {
            get {
                return ResourceManager.GetString("ModbusWordAccessError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a New configuration.
        /// </summary>
        internal static string NewConfiguration {
            get {
                return ResourceManager.GetString("NewConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap NewProjectIcon {
            get {
                object obj = ResourceManager.GetObject("NewProjectIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a New User.
        /// </summary>
        internal static string NewUser {
            get {
                return ResourceManager.GetString("NewUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Error while finding Clk Sync module..
        /// </summary>
        internal static string NoClkSyncFound {
            get {
                return ResourceManager.GetString("NoClkSyncFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to detect Cloud service status..
        /// </summary>
        internal static string NoCloudFound {
            get {
                return ResourceManager.GetString("NoCloudFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a unable to open USB interface for Modbus communication. Please check connection with RTU and COM port enumeration..
        /// </summary>
        internal static string NoComFound {
            get {
                return ResourceManager.GetString("NoComFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Copying datalogger to file system....
        /// </summary>
        internal static string NoCopy {
            get {
                return ResourceManager.GetString("NoCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Error while finding EMAC/ETH driver module..
        /// </summary>
        internal static string NoEthFound {
            get {
                return ResourceManager.GetString("NoEthFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Error while finding GPRS module..
        /// </summary>
        internal static string NoGprsFound {
            get {
                return ResourceManager.GetString("NoGprsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Error while finding GSM module..
        /// </summary>
        internal static string NoGsmFound {
            get {
                return ResourceManager.GetString("NoGsmFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numbers with/without prefix not found..
        /// </summary>
        internal static string NoGsmPrefixFound {
            get {
                return ResourceManager.GetString("NoGsmPrefixFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a not connected.
        /// </summary>
        internal static string NotConnected {
            get {
                return ResourceManager.GetString("NotConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a OK.
        /// </summary>
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Preparing phonebook for upload....
        /// </summary>
        internal static string PhonebookCreating {
            get {
                return ResourceManager.GetString("PhonebookCreating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Phonebook file for RTU is created.
        ///The files include the following numbers:
        ///{0}.
        /// </summary>
        internal static string PhonebookCreationCompleted {
            get {
                return ResourceManager.GetString("PhonebookCreationCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a You need to update also the SCH/ non-SCH (MasterBus, Modbus, remote inputs/outputs, CAN Bus) when editing phonebook for the first time, please confirm update of devices configuration.
        ///Do you want to update actual configuration of devices ?.
        /// </summary>
        internal static string PhonebookUploadAsk {
            get {
                return ResourceManager.GetString("PhonebookUploadAsk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap RedoIcon {
            get {
                object obj = ResourceManager.GetObject("RedoIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove all modules.
        /// </summary>
        internal static string RemoveAllModules {
            get {
                return ResourceManager.GetString("RemoveAllModules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove all requests.
        /// </summary>
        internal static string RemoveAllRequests {
            get {
                return ResourceManager.GetString("RemoveAllRequests", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove configuration.
        /// </summary>
        internal static string RemoveConfiguration {
            get {
                return ResourceManager.GetString("RemoveConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove element.
        /// </summary>
        internal static string RemoveElement {
            get {
                return ResourceManager.GetString("RemoveElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove group.
        /// </summary>
        internal static string RemoveGroup {
            get {
                return ResourceManager.GetString("RemoveGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove link.
        /// </summary>
        internal static string RemoveLink {
            get {
                return ResourceManager.GetString("RemoveLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove link to.
        /// </summary>
        internal static string RemoveLinkTo {
            get {
                return ResourceManager.GetString("RemoveLinkTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove Modbus module.
        /// </summary>
        internal static string RemoveModbusModule {
            get {
                return ResourceManager.GetString("RemoveModbusModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove Modbus request.
        /// </summary>
        internal static string RemoveModbusRequest {
            get {
                return ResourceManager.GetString("RemoveModbusRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove Modbus TCP/IP bridge.
        /// </summary>
        internal static string RemoveModbusTcpIpBridge {
            get {
                return ResourceManager.GetString("RemoveModbusTcpIpBridge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove Modbus TCP/IP gateway.
        /// </summary>
        internal static string RemoveModbusTcpIpGateway {
            get {
                return ResourceManager.GetString("RemoveModbusTcpIpGateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove Modbus TCP/IP server.
        /// </summary>
        internal static string RemoveModbusTcpIpServer {
            get {
                return ResourceManager.GetString("RemoveModbusTcpIpServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove profile.
        /// </summary>
        internal static string RemoveProfile {
            get {
                return ResourceManager.GetString("RemoveProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remove user.
        /// </summary>
        internal static string RemoveUser {
            get {
                return ResourceManager.GetString("RemoveUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap RemoveUserGroupIcon {
            get {
                object obj = ResourceManager.GetObject("RemoveUserGroupIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap RemoveUserIcon {
            get {
                object obj = ResourceManager.GetObject("RemoveUserIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap RemoveUserProfileIcon {
            get {
                object obj = ResourceManager.GetObject("RemoveUserProfileIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Maximum value is 15 ({0})..
        /// </summary>
        internal static string ReportDayError {
            get {
                return ResourceManager.GetString("ReportDayError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Maximum value for hours is 24 ({0})
        ///Maximum value for minutes is 59 ({1})
        ///.
        /// </summary>
        internal static string ReportTimeError {
            get {
                return ResourceManager.GetString("ReportTimeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap RestartIcon {
            get {
                object obj = ResourceManager.GetObject("RestartIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap RtcTimerIcon {
            get {
                object obj = ResourceManager.GetObject("RtcTimerIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cable connected to the RTU..
        /// </summary>
        internal static string RtuConnectedMessage {
            get {
                return ResourceManager.GetString("RtuConnectedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cable disconnected from the RTU..
        /// </summary>
        internal static string RtuDisconnectedMessage {
            get {
                return ResourceManager.GetString("RtuDisconnectedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Off.
        /// </summary>
        internal static string RtuDstOff {
            get {
                return ResourceManager.GetString("RtuDstOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a On.
        /// </summary>
        internal static string RtuDstOn {
            get {
                return ResourceManager.GetString("RtuDstOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Wrong HW/SW version result. Maybe an internal error..
        /// </summary>
        internal static string RtuFirmwareMachineError {
            get {
                return ResourceManager.GetString("RtuFirmwareMachineError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The application cannot operate without updated RTU firmware.
        ///Do you want to start automatic update procedure ?.
        /// </summary>
        internal static string RtuFirmwareMustUpdate {
            get {
                return ResourceManager.GetString("RtuFirmwareMustUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to read the SEAL version.
        ///Please reset the RTU and retry.
        ///.
        /// </summary>
        internal static string RtuFirmwareSealError {
            get {
                return ResourceManager.GetString("RtuFirmwareSealError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sending device configuration...
        ///Do not disconnect the RTU during operation !.
        /// </summary>
        internal static string RtuFirmwareUpdate {
            get {
                return ResourceManager.GetString("RtuFirmwareUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The file &quot;{0}.bin&quot; is required for automatic firmware update..
        /// </summary>
        internal static string RtuFirmwareUpdateConfirm {
            get {
                return ResourceManager.GetString("RtuFirmwareUpdateConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Extract to SD card the new firmware version.
        ///The following file has to be included in the SD card root folder:
        ///{0}.
        /// </summary>
        internal static string RtuFirmwareUpdateExtractSD {
            get {
                return ResourceManager.GetString("RtuFirmwareUpdateExtractSD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The application is updated to support only the following firmware:
        ///{0}
        ///
        ///Maybe it is possible to restore the correct model by enabling or disabling an add-on firmware.
        ///
        ///Closing the application you will lost all changes to configuration. Do you want to proceed ?.
        /// </summary>
        internal static string RtuFirmwareUpdateModelWarning {
            get {
                return ResourceManager.GetString("RtuFirmwareUpdateModelWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to get SEAL version from the Remote.
        ///After a SD card reset, please restart program disconnecting and connecting again the USB cable.
        ///.
        /// </summary>
        internal static string RtuFirmwareUpdateSealError {
            get {
                return ResourceManager.GetString("RtuFirmwareUpdateSealError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The RTU firmware is already at the latest version ({0}). Do you want to update it ?.
        /// </summary>
        internal static string RtuFirmwareUpdateSkip {
            get {
                return ResourceManager.GetString("RtuFirmwareUpdateSkip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Extract to SD card the new firmware version.
        ///The firmware file will be automatically recognized if included in the SD card root folder..
        /// </summary>
        internal static string RtuFirmwareUpdateVersion {
            get {
                return ResourceManager.GetString("RtuFirmwareUpdateVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a RTU firmware version {0} found..
        /// </summary>
        internal static string RtuFirmwareVersion {
            get {
                return ResourceManager.GetString("RtuFirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to read RTU firmware version..
        /// </summary>
        internal static string RtuFirmwareVersionError {
            get {
                return ResourceManager.GetString("RtuFirmwareVersionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap RtuImportIcon {
            get {
                object obj = ResourceManager.GetObject("RtuImportIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modbus reception communication error..
        /// </summary>
        internal static string RtuModbusCommError {
            get {
                return ResourceManager.GetString("RtuModbusCommError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modbus sendind error..
        /// </summary>
        internal static string RtuModbusSendingError {
            get {
                return ResourceManager.GetString("RtuModbusSendingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modbus timeout..
        /// </summary>
        internal static string RtuModbusTimeoutError {
            get {
                return ResourceManager.GetString("RtuModbusTimeoutError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Do you want to abort firmware update procedure?.
        /// </summary>
        internal static string RtuModbusUpdateAbort {
            get {
                return ResourceManager.GetString("RtuModbusUpdateAbort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Firmware update procedure is stopped!.
        /// </summary>
        internal static string RtuModbusUpdateAborted {
            get {
                return ResourceManager.GetString("RtuModbusUpdateAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to restart RTU in firmware update mode, automatic update procedure not available..
        /// </summary>
        internal static string RtuModbusUpdateError {
            get {
                return ResourceManager.GetString("RtuModbusUpdateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Firmware update completed, restart RTU to execute it..
        /// </summary>
        internal static string RtuModbusUpdateOk {
            get {
                return ResourceManager.GetString("RtuModbusUpdateOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sending RTU update file to device....
        /// </summary>
        internal static string RtuModbusUpdating {
            get {
                return ResourceManager.GetString("RtuModbusUpdating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a RTU configuration file detected..
        /// </summary>
        internal static string RtuProjectFound {
            get {
                return ResourceManager.GetString("RtuProjectFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a RTU configuration file not detected..
        /// </summary>
        internal static string RtuProjectNotFound {
            get {
                return ResourceManager.GetString("RtuProjectNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Configuring RTU....
        /// </summary>
        internal static string RtuSetupUpload {
            get {
                return ResourceManager.GetString("RtuSetupUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Do you want to abort RTU configuration?.
        /// </summary>
        internal static string RtuSetupUploadAbort {
            get {
                return ResourceManager.GetString("RtuSetupUploadAbort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a RTU configuration procedure is stopped!.
        /// </summary>
        internal static string RtuSetupUploadAborted {
            get {
                return ResourceManager.GetString("RtuSetupUploadAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to empty data logger files..
        /// </summary>
        internal static string RtuSetupUploadEraseLogError {
            get {
                return ResourceManager.GetString("RtuSetupUploadEraseLogError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Changing the configuration requires data logger files reset. Do you want to continue?.
        /// </summary>
        internal static string RtuSetupUploadEraseLogMessage {
            get {
                return ResourceManager.GetString("RtuSetupUploadEraseLogMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Clearing data logger....
        /// </summary>
        internal static string RtuSetupUploadErasingLogs {
            get {
                return ResourceManager.GetString("RtuSetupUploadErasingLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to complete RTU configuration..
        /// </summary>
        internal static string RtuSetupUploadError {
            get {
                return ResourceManager.GetString("RtuSetupUploadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a RTU configuration transfer completed..
        /// </summary>
        internal static string RtuSetupUploadOk {
            get {
                return ResourceManager.GetString("RtuSetupUploadOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Do you want to save changes to current configuration?.
        /// </summary>
        internal static string SaveChangesMessage {
            get {
                return ResourceManager.GetString("SaveChangesMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap SaveProjectIcon {
            get {
                object obj = ResourceManager.GetObject("SaveProjectIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Row ({0}) has {1} values overwhelming predefined {2}..
        /// </summary>
        internal static string SDPhoneBookConverterInvalidRow {
            get {
                return ResourceManager.GetString("SDPhoneBookConverterInvalidRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a No valid rows available..
        /// </summary>
        internal static string SDPhoneBookConverterNoRows {
            get {
                return ResourceManager.GetString("SDPhoneBookConverterNoRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Icon (System.Drawing.Icon).
        /// </summary>
        internal static System.Drawing.Icon SealBlueMultisize {
            get {
                object obj = ResourceManager.GetObject("SealBlueMultisize", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap SeALBwIcon {
            get {
                object obj = ResourceManager.GetObject("SeALBwIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a SEAL files (*.seal)|*.seal.
        /// </summary>
        internal static string SEALExtensionFilter {
            get {
                return ResourceManager.GetString("SEALExtensionFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap SeALGreenIcon {
            get {
                object obj = ResourceManager.GetObject("SeALGreenIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Icon (System.Drawing.Icon).
        /// </summary>
        internal static System.Drawing.Icon SealGreenMultisize {
            get {
                object obj = ResourceManager.GetObject("SealGreenMultisize", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap SeALIcon {
            get {
                object obj = ResourceManager.GetObject("SeALIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap SeALRedIcon {
            get {
                object obj = ResourceManager.GetObject("SeALRedIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Icon (System.Drawing.Icon).
        /// </summary>
        internal static System.Drawing.Icon SealRedMultisize {
            get {
                object obj = ResourceManager.GetObject("SealRedMultisize", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Icon (System.Drawing.Icon).
        /// </summary>
        internal static System.Drawing.Icon SealWhiteMultisize {
            get {
                object obj = ResourceManager.GetObject("SealWhiteMultisize", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Select baudrate..
        /// </summary>
        internal static string SelectBaudRateError {
            get {
                return ResourceManager.GetString("SelectBaudRateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Select data type.
        /// </summary>
        internal static string SelectDataType {
            get {
                return ResourceManager.GetString("SelectDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Selecy master control.
        /// </summary>
        internal static string SelectMasterControl {
            get {
                return ResourceManager.GetString("SelectMasterControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Select Modbus parity mode..
        /// </summary>
        internal static string SelectParityError {
            get {
                return ResourceManager.GetString("SelectParityError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tables hold output adress space {0}-{1}.
        /// </summary>
        internal static string SelectRegisterTable {
            get {
                return ResourceManager.GetString("SelectRegisterTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Select Modbus stop bit mode..
        /// </summary>
        internal static string SelectStopBitsError {
            get {
                return ResourceManager.GetString("SelectStopBitsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Select one or more type..
        /// </summary>
        internal static string SelectTypeError {
            get {
                return ResourceManager.GetString("SelectTypeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Select the master bus device Unique ID (UID)..
        /// </summary>
        internal static string SelectUIDError {
            get {
                return ResourceManager.GetString("SelectUIDError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap SettingsIcon {
            get {
                object obj = ResourceManager.GetObject("SettingsIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfAinGroupIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfAinGroupIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfAinIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfAinIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfApplicationIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfApplicationIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfBusIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfBusIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfCloudIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfCloudIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfDinGroupIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfDinGroupIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfDinIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfDinIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfDoutGroupIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfDoutGroupIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfDoutIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfDoutIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfEthIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfEthIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfGsmIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfGsmIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfLogIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfLogIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfRtcIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfRtcIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfSysIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfSysIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfTestIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfTestIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ShelfUsersIcon {
            get {
                object obj = ResourceManager.GetObject("ShelfUsersIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a String cannot be empty..
        /// </summary>
        internal static string StringXmlSafeError {
            get {
                return ResourceManager.GetString("StringXmlSafeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap TestIcon {
            get {
                object obj = ResourceManager.GetObject("TestIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap UndoIcon {
            get {
                object obj = ResourceManager.GetObject("UndoIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Downloading update....
        /// </summary>
        internal static string UpdaterDownloading {
            get {
                return ResourceManager.GetString("UpdaterDownloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Downloading cancelled..
        /// </summary>
        internal static string UpdaterDownloadingCancelled {
            get {
                return ResourceManager.GetString("UpdaterDownloadingCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Received {0} MB out of {1} MB total....
        /// </summary>
        internal static string UpdaterDownloadingProgress {
            get {
                return ResourceManager.GetString("UpdaterDownloadingProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unzipping file....
        /// </summary>
        internal static string UpdaterDownloadingUnzipping {
            get {
                return ResourceManager.GetString("UpdaterDownloadingUnzipping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a File upload completed. Unzip failed..
        /// </summary>
        internal static string UpdaterDownloadingUploadCompletedKOUnzip {
            get {
                return ResourceManager.GetString("UpdaterDownloadingUploadCompletedKOUnzip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a File upload completed. Unzip succesfully completed..
        /// </summary>
        internal static string UpdaterDownloadingUploadCompletedOK {
            get {
                return ResourceManager.GetString("UpdaterDownloadingUploadCompletedOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to retrieve file from FTP server..
        /// </summary>
        internal static string UpdaterDownloadingUploadError {
            get {
                return ResourceManager.GetString("UpdaterDownloadingUploadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap UsbIcon {
            get {
                object obj = ResourceManager.GetObject("UsbIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap UserGroupIcon {
            get {
                object obj = ResourceManager.GetObject("UserGroupIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap UserIcon {
            get {
                object obj = ResourceManager.GetObject("UserIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap UserProfileIcon {
            get {
                object obj = ResourceManager.GetObject("UserProfileIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Please enable Data logger store function to getting saved coils/registers readings..
        /// </summary>
        internal static string WarningEnableDataLogger {
            get {
                return ResourceManager.GetString("WarningEnableDataLogger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap WarningIcon {
            get {
                object obj = ResourceManager.GetObject("WarningIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Variable &quot;{0}&quot;
        ///is {1} notified by datalogger.
        ///
        ///If you don&apos;t want changes to be annotated, set {2} field in {3}
        ///to {4} function..
        /// </summary>
        internal static string WarningVariableDataLogger {
            get {
                return ResourceManager.GetString("WarningVariableDataLogger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to start Web/Ftp server..
        /// </summary>
        internal static string WebAndFtpServerError {
            get {
                return ResourceManager.GetString("WebAndFtpServerError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap WindowDefaultIcon {
            get {
                object obj = ResourceManager.GetObject("WindowDefaultIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap WindowHorizontalTileIcon {
            get {
                object obj = ResourceManager.GetObject("WindowHorizontalTileIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca un&apos;immagine di tipo Bitmap (System.Drawing.Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap WindowVerticalTileIcon {
            get {
                object obj = ResourceManager.GetObject("WindowVerticalTileIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Export of documents is completed. Compression file is now available online..
        /// </summary>
        internal static string WorkspaceExportCompression {
            get {
                return ResourceManager.GetString("WorkspaceExportCompression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Export of documents is completed..
        /// </summary>
        internal static string WorkspaceExportDone {
            get {
                return ResourceManager.GetString("WorkspaceExportDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Export of documents done..
        /// </summary>
        internal static string WorkspaceExportExecuted {
            get {
                return ResourceManager.GetString("WorkspaceExportExecuted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Importing documents completed..
        /// </summary>
        internal static string WorkspaceImportDone {
            get {
                return ResourceManager.GetString("WorkspaceImportDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Currently available version is identical to the one selected..
        /// </summary>
        internal static string WorkspaceImportIdentical {
            get {
                return ResourceManager.GetString("WorkspaceImportIdentical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Invalid..
        /// </summary>
        internal static string WorkspaceImportInvalid {
            get {
                return ResourceManager.GetString("WorkspaceImportInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Available version is newer..
        /// </summary>
        internal static string WorkspaceImportNewer {
            get {
                return ResourceManager.GetString("WorkspaceImportNewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Differential calculation not available..
        /// </summary>
        internal static string WorkspaceImportNewFile {
            get {
                return ResourceManager.GetString("WorkspaceImportNewFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Available version is older..
        /// </summary>
        internal static string WorkspaceImportOlder {
            get {
                return ResourceManager.GetString("WorkspaceImportOlder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Import process completed..
        /// </summary>
        internal static string WorkspaceImportProcessDone {
            get {
                return ResourceManager.GetString("WorkspaceImportProcessDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Import process: {0} new projects, {1} updated projects, {2} invalid projects, {3} remained projects.
        /// </summary>
        internal static string WorkspaceImportProcessStats {
            get {
                return ResourceManager.GetString("WorkspaceImportProcessStats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a There are no valid project files to import. Please choose another export version..
        /// </summary>
        internal static string WorkspaceImportProjectsNoValidFiles {
            get {
                return ResourceManager.GetString("WorkspaceImportProjectsNoValidFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Projects to import: {0}.
        /// </summary>
        internal static string WorkspaceImportProjectsTotal {
            get {
                return ResourceManager.GetString("WorkspaceImportProjectsTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The file has been updated..
        /// </summary>
        internal static string WorkspaceImportRowDone {
            get {
                return ResourceManager.GetString("WorkspaceImportRowDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The file has been bypassed..
        /// </summary>
        internal static string WorkspaceImportRowSkipped {
            get {
                return ResourceManager.GetString("WorkspaceImportRowSkipped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Import process running, please wait....
        /// </summary>
        internal static string WorkspaceImportRunning {
            get {
                return ResourceManager.GetString("WorkspaceImportRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a No version selected..
        /// </summary>
        internal static string WorkspaceImportSelectError {
            get {
                return ResourceManager.GetString("WorkspaceImportSelectError", resourceCulture);
            }
        }
    }
}
