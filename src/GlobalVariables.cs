/*
 * Holds process-wide static values shared by every form. These are the product identity strings,
 * the registration state used by the licensing code, and the run flags. The flags are read by the
 * crawl workers and the window handlers to coordinate stopping, pausing, busy state and filtering.
 */
using System;

namespace Website_Emails_Extractor
{
    /// <summary>
    /// Product identity, licence state and the run flags that every form shares.
    /// </summary>
    static class GlobalVariables
    {
        #region Product
        internal static string Product_Name = "Website Emails Extractor";
        internal static string Product_Version = "1.0";
        internal static string Product_Code = "WEE-1000";
        internal static string RegistrationString = "WEE_REGISTERED";
        internal static string super_category = "Email Extractors";
        internal static string ProductRegistryKey = "Website Emails Extractor";
        /// <summary>
        /// Help is opened by the Help menu and the help toolbar button through
        /// WebFunctionClass.URLOPEN.
        /// </summary>
        internal static string Help = "http://www.vendor.example/help.html";
        internal static string Buy = "http://www.vendor.example/buy.html";
        #endregion

        #region Registration
        internal static string ret_activation_date_str = "#activation_date#";
        internal static string ret_valid_days_str = "#valid_days#";
        internal static EntryType EntryStatus = EntryType.Old;
        internal static string ActivationCode = "";
        internal static string tempValue = "";
        internal static string EncryptedREGstring = "";
        internal static int Check_Counter = 0;
        internal static int ActiveDays = 15;
        internal static DateTime Trial_Act_Date;
        internal static DateTime Regis_Act_Date;
        /// <summary>
        /// IsRegistered decides whether the main window shows or hides its activate entries after
        /// the settings and save dialogs close.
        /// </summary>
        internal static bool IsRegistered = false;
        internal static bool EvaluateON = false;
        internal static bool RegistryAccessError = false;
        internal static string Processor_ID = "";
        internal static string HardDrive_ID = "";
        internal static string MAC_ID = "";
        internal static string System_ID = "";
        #endregion

        #region State
        internal static string DefaultLanguage = "en";
        /// <summary>
        /// IsBusy is raised while a handler does long work. Most MainForm handlers check it first
        /// and call WaitProcessBusy instead of starting.
        /// </summary>
        internal static bool IsBusy = false;
        /// <summary>
        /// StopState ends every DoWork loop at its next check. PauseState keeps workers, and the
        /// pause button's handler, spinning in DoEvents loops until btnResume_Click clears it.
        /// </summary>
        internal static bool StopState = false;
        internal static bool PauseState = false;
        internal static bool ExitState = false;
        /// <summary>
        /// FilterApply is cleared by tlbFilterList_Click before FilterForm opens and set only by
        /// that dialog's Apply button.
        /// </summary>
        internal static bool FilterApply = false;
        #endregion
    }
}
