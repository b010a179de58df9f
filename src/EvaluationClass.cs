/*
 * Records the start of the evaluation period in the product registry key and reports the trial to
 * the web service once. The start date is stored encrypted under "tad", and a "trialEntrystatus"
 * value of "1" stops later runs from contacting the server again.
 */
using System;
using Microsoft.Win32;

namespace Website_Emails_Extractor
{
    class EvaluationClass
    {      
        /// <summary>
        /// Leaves GlobalVariables.Trial_Act_Date holding the stored trial start date, or today's
        /// date if nothing is stored. Does nothing when the registry key can't be opened.
        /// </summary>
        internal void EvaluationChecked()
        {
            string retVal = "";
            RegistryKey SWKey = null;
            SWKey = GlobalRegistry.OpenRegistry();

            if (SWKey != null)
            {
                object trialEntrystatus = SWKey.GetValue("trialEntrystatus");
                EncrypticDecryptic ED = new EncrypticDecryptic();
                try
                {
                    GlobalVariables.Trial_Act_Date = System.DateTime.Today.Date;
                    // A missing flag means this account's first run, so today's date and
                    // ActiveDays are stored as the defaults.
                    if (trialEntrystatus == null)
                    {
                        SWKey.SetValue("tad", ED.Encrypt(GlobalVariables.Trial_Act_Date.ToString("yyyy-MM-dd")));
                        SWKey.SetValue("afd", ED.Encrypt(GlobalVariables.ActiveDays.ToString()));
                    }
                    // A "0" left by a failed server call makes every later run retry the
                    // registration.
                    if (trialEntrystatus == null || trialEntrystatus.ToString() != "1")
                    {
                        retVal = WebFunctionClass.RegisterLater(name,email,contact,country);
                        if (retVal.StartsWith("1"))
                        {
                            SWKey.SetValue("trialEntrystatus", "1");
                            // The server's date, when it follows the marker, replaces today's
                            // date. Everything after the marker must parse as a date.
                            if (retVal.IndexOf("#trial_active_date#") > 0)
                            {
                                string sActcDt = "#trial_active_date#";
                                sActcDt = retVal.Substring(retVal.IndexOf("#trial_active_date#") + sActcDt.Length);
                                GlobalVariables.Trial_Act_Date = Convert.ToDateTime(sActcDt).Date;
                            }
                            SWKey.SetValue("tad", ED.Encrypt(GlobalVariables.Trial_Act_Date.ToString("yyyy-MM-dd")));
                        }
                        else
                            SWKey.SetValue("trialEntrystatus", "0");
                    }
                    SWKey.Flush();
                    // The stored date wins over today's date, so reruns keep the original start.
                    if (SWKey.GetValue("tad") != null)
                        GlobalVariables.Trial_Act_Date = Convert.ToDateTime(ED.Decrypt(SWKey.GetValue("tad").ToString()));
                }
                finally
                {
                    ED = null;
                    if (SWKey != null)
                        SWKey.Close();
                }
            }
        }
        internal static string name, email, contact, country;   
    }//end of Evaluation
}//end of namespace
