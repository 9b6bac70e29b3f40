namespace Flow_Capture_Connect.Resources {
    using System;
    
    
    /// <summary>
    ///   Strongly-typed and parameterized string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Flow_Capture_Connect.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Directory....
        /// </summary>
        public static string AddNewDestination {
            get {
                return ResourceManager.GetString("AddNewDestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Stream Location....
        /// </summary>
        public static string AddStreamLocation {
            get {
                return ResourceManager.GetString("AddStreamLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build Version: {0}.
        /// </summary>
        public static string BuildVersion {
            get {
                return ResourceManager.GetString("BuildVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click here to download..
        /// </summary>
        public static string ClickHereToDownload {
            get {
                return ResourceManager.GetString("ClickHereToDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login page.
        /// </summary>
        public static string ConnectionSetupLine1 {
            get {
                return ResourceManager.GetString("ConnectionSetupLine1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click “Generate a New Code”.
        /// </summary>
        public static string ConnectionSetupLine2 {
            get {
                return ResourceManager.GetString("ConnectionSetupLine2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the code into Flow Capture Connect (in the box labeled
        ///Connection Code).
        /// </summary>
        public static string ConnectionSetupLine3 {
            get {
                return ResourceManager.GetString("ConnectionSetupLine3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At this point, Flow Capture Connect will wait for you to connect. You will need to return to flow once the code appears..
        /// </summary>
        public static string ConnectionSetupLine4 {
            get {
                return ResourceManager.GetString("ConnectionSetupLine4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click the Settings button located under the refresh button on the software platform..
        /// </summary>
        public static string ConnectionSetupLine5_1 {
            get {
                return ResourceManager.GetString("ConnectionSetupLine5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the 6-character code that is generated by Flow Capture Connect..
        /// </summary>
        public static string ConnectionSetupLine5_2 {
            get {
                return ResourceManager.GetString("ConnectionSetupLine5_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to Dormebex..
        /// </summary>
        public static string ConnectionSetupLine6 {
            get {
                return ResourceManager.GetString("ConnectionSetupLine6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download.
        /// </summary>
        public static string DownloadLatestUpdate {
            get {
                return ResourceManager.GetString("DownloadLatestUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string DropdownViewNone {
            get {
                return ResourceManager.GetString("DropdownViewNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The console throws an exception if it&apos;s not miletra..
        /// </summary>
        public static string ExceptionThrowOnInvocation {
            get {
                return ResourceManager.GetString("ExceptionThrowOnInvocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expires in.
        /// </summary>
        public static string ExpiresIn {
            get {
                return ResourceManager.GetString("ExpiresIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go To Login.
        /// </summary>
        public static string GoToLogin {
            get {
                return ResourceManager.GetString("GoToLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help.
        /// </summary>
        public static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License.
        /// </summary>
        public static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login to Access this Page.
        /// </summary>
        public static string LoginToAccessThisPage {
            get {
                return ResourceManager.GetString("LoginToAccessThisPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To continue, you will need to return to Dormebex and download the Flow Capture Connect tool..
        /// </summary>
        public static string LoginToAccessThisPageText1 {
            get {
                return ResourceManager.GetString("LoginToAccessThisPageText1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Connection Code.
        /// </summary>
        public static string NewConnectionCode {
            get {
                return ResourceManager.GetString("NewConnectionCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Connection Setup.
        /// </summary>
        public static string NewConnectionSetup {
            get {
                return ResourceManager.GetString("NewConnectionSetup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Version: .
        /// </summary>
        public static string NewVersion {
            get {
                return ResourceManager.GetString("NewVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High.
        /// </summary>
        public static string OutputBitrateHigh {
            get {
                return ResourceManager.GetString("OutputBitrateHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low.
        /// </summary>
        public static string OutputBitrateLow {
            get {
                return ResourceManager.GetString("OutputBitrateLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medium.
        /// </summary>
        public static string OutputBitrateMedium {
            get {
                return ResourceManager.GetString("OutputBitrateMedium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Very High.
        /// </summary>
        public static string OutputBitrateVeryHigh {
            get {
                return ResourceManager.GetString("OutputBitrateVeryHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quit.
        /// </summary>
        public static string Quit {
            get {
                return ResourceManager.GetString("Quit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resources.
        /// </summary>
        public static string Resources {
            get {
                return ResourceManager.GetString("Resources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retry Login.
        /// </summary>
        public static string RetryLogin {
            get {
                return ResourceManager.GetString("RetryLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search ....
        /// </summary>
        public static string SearchPrompt {
            get {
                return ResourceManager.GetString("SearchPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Color Profile.
        /// </summary>
        public static string SettingsAddNewColorProfile {
            get {
                return ResourceManager.GetString("SettingsAddNewColorProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color Profiles.
        /// </summary>
        public static string SettingsColorProfiles {
            get {
                return ResourceManager.GetString("SettingsColorProfiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal Chroma.
        /// </summary>
        public static string SettingsColorProfilesChromaH {
            get {
                return ResourceManager.GetString("SettingsColorProfilesChromaH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertical Chroma.
        /// </summary>
        public static string SettingsColorProfilesChromaV {
            get {
                return ResourceManager.GetString("SettingsColorProfilesChromaV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color Settings.
        /// </summary>
        public static string SettingsColorProfilesColorSettings {
            get {
                return ResourceManager.GetString("SettingsColorProfilesColorSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Dynamic Range.
        /// </summary>
        public static string SettingsColorProfilesHDR {
            get {
                return ResourceManager.GetString("SettingsColorProfilesHDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Light Level.
        /// </summary>
        public static string SettingsColorProfilesLightLevel {
            get {
                return ResourceManager.GetString("SettingsColorProfilesLightLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Luminance.
        /// </summary>
        public static string SettingsColorProfilesLuminance {
            get {
                return ResourceManager.GetString("SettingsColorProfilesLuminance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matrix.
        /// </summary>
        public static string SettingsColorProfilesMatrix {
            get {
                return ResourceManager.GetString("SettingsColorProfilesMatrix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primaries.
        /// </summary>
        public static string SettingsColorProfilesPrimaries {
            get {
                return ResourceManager.GetString("SettingsColorProfilesPrimaries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blue.
        /// </summary>
        public static string SettingsColorProfilesPrimaryBlue {
            get {
                return ResourceManager.GetString("SettingsColorProfilesPrimaryBlue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Green.
        /// </summary>
        public static string SettingsColorProfilesPrimaryGreen {
            get {
                return ResourceManager.GetString("SettingsColorProfilesPrimaryGreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Red.
        /// </summary>
        public static string SettingsColorProfilesPrimaryRed {
            get {
                return ResourceManager.GetString("SettingsColorProfilesPrimaryRed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range.
        /// </summary>
        public static string SettingsColorProfilesRange {
            get {
                return ResourceManager.GetString("SettingsColorProfilesRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer.
        /// </summary>
        public static string SettingsColorProfilesTransfer {
            get {
                return ResourceManager.GetString("SettingsColorProfilesTransfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to White Point.
        /// </summary>
        public static string SettingsColorProfilesWhitePoint {
            get {
                return ResourceManager.GetString("SettingsColorProfilesWhitePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        public static string SettingsTitle {
            get {
                return ResourceManager.GetString("SettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio Offset (ms).
        /// </summary>
        public static string StreamOptionsAudioOffset {
            get {
                return ResourceManager.GetString("StreamOptionsAudioOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adaptive Bitrate.
        /// </summary>
        public static string StreamOptionsBitrate {
            get {
                return ResourceManager.GetString("StreamOptionsBitrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color Profile.
        /// </summary>
        public static string StreamOptionsColorProfile {
            get {
                return ResourceManager.GetString("StreamOptionsColorProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local Audio Device.
        /// </summary>
        public static string StreamOptionsLocalAudioDevice {
            get {
                return ResourceManager.GetString("StreamOptionsLocalAudioDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference Level.
        /// </summary>
        public static string StreamOptionsReferenceLevel {
            get {
                return ResourceManager.GetString("StreamOptionsReferenceLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution.
        /// </summary>
        public static string StreamOptionsResolution {
            get {
                return ResourceManager.GetString("StreamOptionsResolution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio Sync.
        /// </summary>
        public static string StreamOptionsSyncOffset {
            get {
                return ResourceManager.GetString("StreamOptionsSyncOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support.
        /// </summary>
        public static string Support {
            get {
                return ResourceManager.GetString("Support", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Us.
        /// </summary>
        public static string SupportText {
            get {
                return ResourceManager.GetString("SupportText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized support contact address.
        /// </summary>
        public static string SupportText2 {
            get {
                return ResourceManager.GetString("SupportText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest Version: .
        /// </summary>
        public static string VersionLatest {
            get {
                return ResourceManager.GetString("VersionLatest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are running an outdated version.
        /// </summary>
        public static string VersionOutOfDate {
            get {
                return ResourceManager.GetString("VersionOutOfDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New update available,&lt;br/&gt;Force update required..
        /// </summary>
        public static string VersionStatusForceUpdate {
            get {
                return ResourceManager.GetString("VersionStatusForceUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New update available,&lt;br/&gt;Update is required soon..
        /// </summary>
        public static string VersionStatusOutdated {
            get {
                return ResourceManager.GetString("VersionStatusOutdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Connect version is up to date!.
        /// </summary>
        public static string VersionStatusUpToDate {
            get {
                return ResourceManager.GetString("VersionStatusUpToDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Your License.
        /// </summary>
        public static string ViewYourLicense {
            get {
                return ResourceManager.GetString("ViewYourLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We are logging you in..
        /// </summary>
        public static string WeAreLoggingYouIn {
            get {
                return ResourceManager.GetString("WeAreLoggingYouIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By now, your Dormebex account is connected to Flow Capture Connect and the app is ready for use. Return to flow to continue using the tool..
        /// </summary>
        public static string WeAreLoggingYouInText1 {
            get {
                return ResourceManager.GetString("WeAreLoggingYouInText1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   If you don&apos;t see a connection after 2-3 minutes, please make sure you are logged in..
        /// </summary>
        public static string WeAreLoggingYouInText2 {
            get {
                return ResourceManager.GetString("WeAreLoggingYouInText2", resourceCulture);
            }
        }
    }
}
