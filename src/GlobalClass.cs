/*
 * Manages the license state kept in the per-user product registry key. UpdateRegistry runs first:
 * it gathers hardware IDs, builds the encrypted registration string, and seeds or repairs the
 * Type, Act_Code and Check_Counter values. RegisterME and De_RegisterME apply the web service's
 * answers to those values. RegistrationValidation later decrypts them, checks the string against
 * this machine, and lets IsRegistered count launches down between online checks. Every stored
 * value passes through EncrypticDecryptic, and failures surface as message boxes whose texts come
 * from list boxes on a new MainForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft .Win32;

namespace Website_Emails_Extractor
{
    static class GlobalClass
    {
        //----------------Registration---------------
        
        internal static int De_RegisterME()
        {
            // The form is used here only to read alert texts from its lstAlertBox and lstAlertSys
            // lists.
            MainForm MF = new MainForm();
            string StrRet = WebFunctionClass.De_Register(GlobalVariables.ActivationCode);
            // Only "1" or "0" counts as an answer. Any other reply is shown verbatim and the local
            // registration is left as it is.
            if (StrRet != "1" && StrRet != "0")
            {
                MessageBox.Show(StrRet);
                return 0;
            }

            RegistryKey SWKey = null;
            
            try
            {
                SWKey = GlobalRegistry.OpenRegistry();
                if (SWKey == null)
                {
                    Nobugz.PatchMsgBox(new string[] { MF.lstAlertBox.Items[42].ToString() });
                    MessageBox.Show(MF.lstAlertSys.Items[0].ToString(), "",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return 0;
                }
                // An empty activation code, counter and type clear the registration.
                // RegistrationValidation then treats the empty Type as an access error.
                setCheckingValue(SWKey, "", "", "");
                Nobugz.PatchMsgBox(new string[] { MF.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(MF.lstAlertSys.Items[3].ToString(), "",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {
                Nobugz.PatchMsgBox(new string[] { MF.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(MF.lstAlertSys.Items[13].ToString(),"",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return 0;

            }
            finally
            {
                if (SWKey != null)
                    SWKey.Close();
            }
            // Returns 1 only after the registry values were cleared; every failure path returns 0.
            return 1;
        }
        /// <summary>
        /// Stores an activation accepted by the web service. Returns false after showing a message
        /// on any refusal or failure.
        /// </summary>
        internal static bool RegisterME(string ActCode, string name, string email, string contact, string country)
        {
            MainForm MF = new MainForm();
            GlobalVariables.ActivationCode = ActCode;
            // A fresh registration starts the launch countdown at 15, so the next 15 validations
            // skip the online check.
            GlobalVariables.Check_Counter = 15;
            string sActCode = "";
            string sCheckCounter = "";
            string sProc_ID = "";
            string sMAC_ID = "";
            string sHDD_ID = "";
            string sAdDays = "";
            string sActcDt = "";


            string retVal = WebFunctionClass.Register(ActCode, name, email, contact, country);
            // IndexOf greater than 0 means the expiry text appears anywhere after the first
            // character.
            if (retVal.IndexOf("Now it has been expired") > 0)
            {
                MessageBox.Show(retVal, "Licence Expired", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            if (!retVal.StartsWith("1"))
            {
                Nobugz.PatchMsgBox(new string[] { MF.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(MF.lstAlertSys.Items[18].ToString(), MF.lstAlertSys.Items[18].ToString(), MessageBoxButtons.OK,
                          MessageBoxIcon.Asterisk);
                return false;
            }

            //Obtain returned parameters and reduce the string.
            if (retVal.IndexOf(GlobalVariables.ret_activation_date_str) > 0)
            {
                // The reply carries an activation date and a valid-days value after their markers,
                // in either order. When the days follow the date, the days are taken as the tail
                // after their marker, that tail is cut off, and the date is what remains after its
                // own marker. For example, "1<date-marker>D<days-marker>N" gives sActcDt "D" and
                // sAdDays "N".
                if (retVal.IndexOf(GlobalVariables.ret_valid_days_str, retVal.IndexOf(GlobalVariables.ret_activation_date_str)) > 0)
                {
                    sAdDays = retVal.Substring(retVal.IndexOf(GlobalVariables.ret_valid_days_str) + GlobalVariables.ret_valid_days_str.Length);
                    retVal = retVal.Remove(retVal.IndexOf(GlobalVariables.ret_valid_days_str));
                    sActcDt = retVal.Substring(retVal.IndexOf(GlobalVariables.ret_activation_date_str) + GlobalVariables.ret_activation_date_str.Length);
                }
                else if (retVal.IndexOf(GlobalVariables.ret_activation_date_str, retVal.IndexOf(GlobalVariables.ret_valid_days_str)) > 0)
                {
                    // In the reversed order the date is the tail, so it is read and cut off first,
                    // and the days are then read from what remains.
                    sActcDt = retVal.Substring(retVal.IndexOf(GlobalVariables.ret_activation_date_str) + GlobalVariables.ret_activation_date_str.Length);
                    retVal = retVal.Remove(retVal.IndexOf(GlobalVariables.ret_activation_date_str));
                    sAdDays = retVal.Substring(retVal.IndexOf(GlobalVariables.ret_valid_days_str) + GlobalVariables.ret_valid_days_str.Length);
                }
            }

            // Cryptic Deescryptic Class object
            EncrypticDecryptic ED = null;
            // If the reply held no activation date, sActcDt is still empty and Convert.ToDateTime
            // throws. Registration then fails here, before anything is written.
            try
            {
                ED = new EncrypticDecryptic();
                sActCode = ED.Encrypt(GlobalVariables.ActivationCode);
                sCheckCounter = ED.Encrypt(GlobalVariables.Check_Counter.ToString());
                sProc_ID = ED.Encrypt(GlobalVariables.Processor_ID);
                sMAC_ID = ED.Encrypt(GlobalVariables.MAC_ID);
                sHDD_ID = ED.Encrypt(GlobalVariables.HardDrive_ID);
                sAdDays = ED.Encrypt(sAdDays);
                // Regis_Act_Date keeps the plain date; only the encrypted copy goes to the
                // registry.
                GlobalVariables.Regis_Act_Date = Convert.ToDateTime(sActcDt);
                sActcDt = ED.Encrypt(sActcDt);
            }
            catch
            {
                Nobugz.PatchMsgBox(new string[] { MF.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(MF.lstAlertSys.Items[8].ToString(), MF.lstAlertSys.Items[8].ToString(), MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);

                return false;
            }
            finally
            {
                ED = null;
            }
            //Registry Keys we are using.
            RegistryKey SWKey = null;
            // The registry is opened only after every value was encrypted, so a failure above
            // leaves it unchanged.
            try
            {
                SWKey = GlobalRegistry.OpenRegistry();
                if (SWKey == null)
                {
                    Nobugz.PatchMsgBox(new string[] { MF.lstAlertBox.Items[42].ToString() });
                    MessageBox.Show(MF.lstAlertSys.Items[8].ToString(), MF.lstAlertSys.Items[8].ToString(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                // Setting the values in the keys
                SWKey.SetValue("Act_Code", sActCode);
                SWKey.SetValue("Check_Counter", sCheckCounter);
                // Type receives the registration string that UpdateRegistry builds from this
                // machine's IDs. UpdateRegistry must therefore have run first for
                // RegistrationValidation to accept the entry.
                SWKey.SetValue("Type", GlobalVariables.EncryptedREGstring);
                SWKey.SetValue("ProcID", sProc_ID);
                SWKey.SetValue("NICID", sMAC_ID);
                SWKey.SetValue("HDID", sHDD_ID);
                SWKey.SetValue("afd", sAdDays);
                SWKey.SetValue("Actd", sActcDt);
                SWKey.Close();
                return true;
            }
            catch
            {
                Nobugz.PatchMsgBox(new string[] { MF.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(MF.lstAlertSys.Items[0].ToString(), MF.lstAlertSys.Items[0].ToString(),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            finally
            {
                if (SWKey != null)
                    SWKey.Close();
            }
        }
        /// <summary>
        /// Decides at startup whether the stored registration holds. Returns true only when Type
        /// decrypts to a well-formed registration string that matches this machine and IsRegistered
        /// agrees. RegistryAccessError is set for an unopenable key, expired or mismatching values,
        /// or any exception.
        /// </summary>
        internal static bool RegistrationValidation()
        {
            MainForm MF = new MainForm();
            bool processcondition = false;
            string check_counter = "0";
            string EntryType_reg = "";
            //start registration system here
            //check whether product is registered or not

            EncrypticDecryptic ED = null;
            RegistryKey SWKey = null;
            string sTempEmtry;
            string ExpireTyp_reg;
            int idx_1st, x, idx_2nd;
            string set_HD_ID, set_NIC_ID;
            try
            {
                SWKey = GlobalRegistry.OpenRegistry();
                if (SWKey == null)
                {
                    Nobugz.PatchMsgBox(new string[] { MF.lstAlertBox.Items[42].ToString() });
                    MessageBox.Show(MF.lstAlertSys.Items[0].ToString(), MF.lstAlertSys.Items[0].ToString(),
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    GlobalVariables.RegistryAccessError = true;
                    return false;
                }
                ED = new EncrypticDecryptic();
                // A missing Type or Act_Code value makes GetValue return null, so ToString throws
                // and the catch reports a registry error.
                sTempEmtry = SWKey.GetValue("Type").ToString();
                EntryType_reg = ED.Decrypt(sTempEmtry);
                GlobalVariables.ActivationCode = ED.Decrypt(SWKey.GetValue("Act_Code").ToString());

                // The empty check uses the stored text as it was before decryption.
                if (sTempEmtry == "" || EntryType_reg == Registration_Type.Expired.ToString())
                {
                    GlobalVariables.RegistryAccessError = true;
                    processcondition = false;
                }
                else if (EntryType_reg == Registration_Type.Trial.ToString())
                {
                    // A trial is simply not registered and, unlike the other cases, is not flagged
                    // as an error.
                    processcondition = false;
                }
                else
                {
                    sTempEmtry = EntryType_reg;
                    // The decrypted string must start with RegistrationString and end with
                    // Product_Name, as in the form built by UpdateRegistry.
                    if (!sTempEmtry.StartsWith(GlobalVariables.RegistrationString) || !sTempEmtry.EndsWith(GlobalVariables.Product_Name))
                    {
                        GlobalVariables.RegistryAccessError = true;
                        processcondition = false;
                    }
                    else
                    {
                        //get the decrypted info from the pickup string value
                        idx_1st = sTempEmtry.IndexOf("pr_id:");
                        idx_2nd = sTempEmtry.IndexOf("mc_id:");
                        x = sTempEmtry.IndexOf("hd_id:");
                        // Each field runs from its tag to the next colon, and the tag is then
                        // stripped. For example, in "R:hd_id:H1:pr_id:P1:mc_id:M1:pr_name:N",
                        // set_HD_ID gets "P1", set_NIC_ID gets "H1" and ExpireTyp_reg gets "M1".
                        // These are compared with the processor, hard drive and MAC IDs
                        // respectively.
                        set_HD_ID = sTempEmtry.Substring(idx_1st, sTempEmtry.IndexOf(":", (idx_1st + 6)) - idx_1st).Replace("pr_id:", "");
                        set_NIC_ID = sTempEmtry.Substring(x, sTempEmtry.IndexOf(":", (x + 6)) - x).Replace("hd_id:", "");
                        ExpireTyp_reg = sTempEmtry.Substring(idx_2nd, sTempEmtry.IndexOf(":", (idx_2nd + 6)) - idx_2nd).Replace("mc_id:", "");

                        // Fails when any two of the three IDs differ, so a single changed
                        // component, such as a new network card, is tolerated.
                        if ((GlobalVariables.Processor_ID != set_HD_ID && GlobalVariables.HardDrive_ID != set_NIC_ID) ||
                            (GlobalVariables.Processor_ID != set_HD_ID && GlobalVariables.MAC_ID != ExpireTyp_reg) ||
                            (GlobalVariables.MAC_ID != ExpireTyp_reg && GlobalVariables.HardDrive_ID != set_NIC_ID))
                        {
                            GlobalVariables.RegistryAccessError = true;
                            processcondition = false;
                        }
                        else
                        {
                            // Without a stored counter the default "0" forces an online check.
                            if (SWKey.GetValue("Check_Counter") != null)
                                check_counter = ED.Decrypt(SWKey.GetValue("Check_Counter").ToString());
                            processcondition = IsRegistered(check_counter, ED, SWKey);
                        }
                    }//check for product name and encrypted registration string
                }//decryption ok
            }
            catch
            {
                Nobugz.PatchMsgBox(new string[] { MF.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(MF.lstAlertSys.Items[0].ToString(), MF.lstAlertSys.Items[0].ToString(),
                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                GlobalVariables.RegistryAccessError = true;
                processcondition = false;
            }
            finally
            {
                if (SWKey != null)
                    SWKey.Close();
                ED = null;
            }
            return processcondition;
        }
        
        /// <summary>
        /// Runs one step of the launch countdown: at "0" it asks the web service and resets the
        /// counter to 15; otherwise it decrements the counter. Returns false only when the server
        /// reports expiry or an authentication failure, after clearing the registration.
        /// </summary>
        private static bool IsRegistered(string check_counter, EncrypticDecryptic ED, RegistryKey SWKey)
        {
            bool isReg = true;
            string sActcDt = "";
            string sAfterDays = "";
            int cntDwn = 0;
            string reply;
            // After a successful check the counter reads 15. The following launches read 15 down
            // to 1 and write 14 down to 0, so every 16th validation goes online.
            if (check_counter == "0")
            {
                reply = WebFunctionClass.RegistrationCheck(GlobalVariables.ActivationCode);
                if (reply.IndexOf("Now it has been expired") > 0)
                {
                    MessageBox.Show(reply, "Licence Expired", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    setCheckingValue(SWKey, "", "", "");
                    isReg = false;
                }
                else if (reply.StartsWith("Unable to authenticate"))
                {
                    setCheckingValue(SWKey, "", "", "");
                    isReg = false;
                }
                else if (reply.StartsWith("1"))
                {
                    // A confirmed registration restarts the countdown and refreshes the stored
                    // activation date and valid days when the reply carries them. The reply is
                    // parsed the same way as in RegisterME.
                    cntDwn = 15;
                    //Obtain returned parameters and store in registry
                    if (reply.IndexOf(GlobalVariables.ret_activation_date_str) > 0)
                    {
                        if (reply.IndexOf(GlobalVariables.ret_valid_days_str, reply.IndexOf(GlobalVariables.ret_activation_date_str)) > 0)
                        {
                            sAfterDays = reply.Substring(reply.IndexOf(GlobalVariables.ret_valid_days_str) + GlobalVariables.ret_valid_days_str.Length);
                            reply = reply.Remove(reply.IndexOf(GlobalVariables.ret_valid_days_str));
                            sActcDt = reply.Substring(reply.IndexOf(GlobalVariables.ret_activation_date_str) + GlobalVariables.ret_activation_date_str.Length);
                        }
                        else if (reply.IndexOf(GlobalVariables.ret_activation_date_str, reply.IndexOf(GlobalVariables.ret_valid_days_str)) > 0)
                        {
                            sActcDt = reply.Substring(reply.IndexOf(GlobalVariables.ret_activation_date_str) + GlobalVariables.ret_activation_date_str.Length);
                            reply = reply.Remove(reply.IndexOf(GlobalVariables.ret_activation_date_str));
                            sAfterDays = reply.Substring(reply.IndexOf(GlobalVariables.ret_valid_days_str) + GlobalVariables.ret_valid_days_str.Length);
                        }
                        sActcDt = ED.Encrypt(sActcDt);
                        sAfterDays = ED.Encrypt(sAfterDays);
                        SWKey.SetValue("afd", sAfterDays);
                        SWKey.SetValue("Actd", sActcDt);
                    }

                }
            }
            else
            {
                // A counter that doesn't parse throws here, and RegistrationValidation's catch
                // turns that into a registry error.
                cntDwn = Convert.ToInt32(check_counter);
                cntDwn--;
            }
            // A reply that is neither expiry, authentication failure nor success leaves cntDwn at
            // 0. The launch is allowed and the next one checks online again.
            if (isReg)
            {
                check_counter = ED.Encrypt(cntDwn.ToString());
                SWKey.SetValue("Check_Counter", check_counter);
            }
            SWKey.Flush();
            return isReg;
        }

        //Update-------
        internal static bool UpdateRegistry()
        {
            // Refreshes machine and product data in the registry on every start and seeds or
            // repairs the license values. Returns false if the hardware IDs can't be read, the key
            // can't be opened, or a write fails.
            string Proc_ID, MAC_ID, HD_ID, Product_Code, Product_Name, Prod_Ver, act_cod, check_counter, trialType, expiredType, tempVal;
            SystemIDClass MYID = null;
            try
            {
                MYID = new SystemIDClass(GlobalVariables.Product_Code);
                // The IDs come from WMI through SystemIDClass; any exception there aborts with
                // false before the registry is touched.
                GlobalVariables.System_ID = MYID.GetSystemID;
                GlobalVariables.HardDrive_ID = MYID.HrdDriveID;
                GlobalVariables.Processor_ID = MYID.GetProcessorID;
                GlobalVariables.MAC_ID = MYID.GetMACID;
            }
            catch
            {
                return false;
            }
            finally
            {
                MYID = null;
            }

            // Cryptic Deescryptic Class object
            EncrypticDecryptic ED = null;


            //Registry Keys we are using.
            RegistryKey SWKey, SWKey_parent;
            object regActType;
            object actVal;
            string reply;
            int idx_1st, x, idx_2nd;
            string expected_productinfo;
            string set_HD_ID, set_NIC_ID;
            string sTempEmtry;
            MainForm MF = null;
            try
            {
                ED = new EncrypticDecryptic();
                Proc_ID = ED.Encrypt(GlobalVariables.Processor_ID);
                MAC_ID = ED.Encrypt(GlobalVariables.MAC_ID);
                HD_ID = ED.Encrypt(GlobalVariables.HardDrive_ID);
                Product_Code = ED.Encrypt(GlobalVariables.Product_Code);
                Product_Name = ED.Encrypt(GlobalVariables.Product_Name);
                Prod_Ver = ED.Encrypt(GlobalVariables.Product_Version);
                act_cod = ED.Encrypt(GlobalVariables.ActivationCode);
                check_counter = ED.Encrypt(GlobalVariables.Check_Counter.ToString());
                trialType = ED.Encrypt(Registration_Type.Trial.ToString());
                expiredType = ED.Encrypt(Registration_Type.Expired.ToString());
                tempVal = ED.Encrypt(GlobalVariables.tempValue);
                // The plain form is
                // RegistrationString:hd_id:HD:pr_id:PR:mc_id:MAC:pr_name:Product_Name. RegisterME
                // and the online recheck below store its encrypted form as Type.
                GlobalVariables.EncryptedREGstring = ED.Encrypt(GlobalVariables.RegistrationString + ":hd_id:" + GlobalVariables.HardDrive_ID 
                                                                + ":pr_id:" + GlobalVariables.Processor_ID + ":mc_id:" + GlobalVariables.MAC_ID + ":pr_name:" + GlobalVariables.Product_Name);

            }
            catch
            {
                ED = null;
                return false;
            }
            SWKey = null;
            SWKey_parent = null;
            try
            {
                // Opens HKEY_CURRENT_USER\software\super_category\ProductRegistryKey directly, as
                // GlobalRegistry.OpenRegistry does. It also records in EntryStatus whether either
                // level had to be created.
                SWKey_parent = Registry.CurrentUser;
                SWKey_parent = SWKey_parent.OpenSubKey("software", true);

                SWKey = SWKey_parent.OpenSubKey(GlobalVariables.super_category, true);

                if (SWKey == null)
                {

                    SWKey = SWKey_parent.CreateSubKey(GlobalVariables.super_category, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    // A newly created key means no license values exist yet.
                    GlobalVariables.EntryStatus = EntryType.New;
                }
                SWKey_parent = SWKey;
                SWKey = SWKey_parent.OpenSubKey(GlobalVariables.ProductRegistryKey, true);
                if (SWKey == null)
                {
                    SWKey = SWKey_parent.CreateSubKey(GlobalVariables.ProductRegistryKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    GlobalVariables.EntryStatus = EntryType.New;
                }

            }
            catch
            {
                if (SWKey != null) SWKey.Close();
                if (SWKey_parent != null) SWKey_parent.Close();
                ED = null;
                return false;
            }
            if (SWKey == null)
            {
                return false;
            }
            try
            {
                // Setting the values in the keys
                setCheckingIDs(SWKey, Proc_ID, MAC_ID, HD_ID);
                // The IDs and product details are rewritten on every start, so they always
                // describe the current machine and build.
                SWKey.SetValue("Prod_Name", Product_Name);
                SWKey.SetValue("Prod_Version", Prod_Ver);
                SWKey.SetValue("Prod_Code", Product_Code);
                SWKey.Flush();

                if (GlobalVariables.EntryStatus == EntryType.New)
                {
                    // On the first run the current activation code and counter are stored together
                    // with the trial type.
                    setCheckingValue(SWKey, act_cod, check_counter, trialType);
                }
                else
                {
                    regActType = SWKey.GetValue("Type");//trial or expired
                    actVal = SWKey.GetValue("Act_code");//activation code

                    // Registry value names are case-insensitive, so "Act_code" reads the same
                    // value as "Act_Code". A missing code, or an empty code with no type, is
                    // marked expired.
                    if (actVal == null || (regActType == null && actVal.ToString() == ""))
                    {
                        setCheckingValue(SWKey, act_cod, check_counter, expiredType);
                    }
                    else if ((regActType == null || regActType.ToString() == expiredType) && actVal != null && actVal.ToString() != "")
                    {
                        // A stored code whose type is missing or expired is checked online again.
                        // Only an exact "1" reply restores it as registered, with this machine's
                        // string and a fresh counter.
                        GlobalVariables.ActivationCode = ED.Decrypt(actVal.ToString()); // Activation code
                        reply = WebFunctionClass.RegistrationCheck(GlobalVariables.ActivationCode);
                        if (reply == "1")
                        {
                            SWKey.SetValue("Act_Code", actVal);
                            SWKey.SetValue("Check_Counter", check_counter);
                            SWKey.SetValue("Type", GlobalVariables.EncryptedREGstring);
                            SWKey.Flush();
                        }
                    }

                    regActType = SWKey.GetValue("Type", "");
                    sTempEmtry = regActType.ToString();
                    // These comparisons are made on encrypted text, so they only match when
                    // Encrypt returns the same output for the same input.
                    if (sTempEmtry != trialType && sTempEmtry != expiredType)
                    {
                        sTempEmtry = ED.Decrypt(sTempEmtry);
                        // Applies the same structure and ID checks as RegistrationValidation. A
                        // mismatch downgrades the entry to expired instead of failing the start.
                        if (!sTempEmtry.StartsWith(GlobalVariables.RegistrationString) || !sTempEmtry.EndsWith(GlobalVariables.Product_Name))
                        {
                            // if string is tampared 
                            setCheckingValue(SWKey, act_cod, check_counter, expiredType);
                        }// if decrypted string is tampared
                        else
                        {//get the decrypted info from the pickup string value
                            idx_1st = sTempEmtry.IndexOf("pr_id:");
                            idx_2nd = sTempEmtry.IndexOf("mc_id:");
                            x = sTempEmtry.IndexOf("hd_id:");
                            set_HD_ID = sTempEmtry.Substring(idx_1st, sTempEmtry.IndexOf(":", (idx_1st + 6)) - idx_1st).Replace("pr_id:", "");
                            set_NIC_ID = sTempEmtry.Substring(x, sTempEmtry.IndexOf(":", (x + 6)) - x).Replace("hd_id:", "");
                            expected_productinfo = sTempEmtry.Substring(idx_2nd, sTempEmtry.IndexOf(":", (idx_2nd + 6)) - idx_2nd).Replace("mc_id:", "");

                            //signal value tampering
                            if ((GlobalVariables.Processor_ID != set_HD_ID && GlobalVariables.HardDrive_ID != set_NIC_ID) ||
                                (GlobalVariables.Processor_ID != set_HD_ID && GlobalVariables.MAC_ID != expected_productinfo) ||
                                (GlobalVariables.MAC_ID != expected_productinfo && GlobalVariables.HardDrive_ID != set_NIC_ID))
                            {
                                setCheckingValue(SWKey, act_cod, check_counter, expiredType);
                            }
                        }//check for product name and encrypted registration string
                    }// neither trial nor expired
                }//1st registration or renewal
            }
            catch
            {
                // The form is needed only for the alert texts, so it is created only on this
                // failure path.
                MF = new MainForm();
                Nobugz.PatchMsgBox(new string[] { MF.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(MF.lstAlertSys.Items[0].ToString(), MF.lstAlertSys.Items[0].ToString(),
                                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            finally
            {
                if (SWKey != null) { SWKey.Close(); }
                if (SWKey_parent != null) { SWKey_parent.Close(); }
                ED = null;
                MF = null;
            }
            return true;
        }
        /// <summary>
        /// Writes the three license values together and flushes them. Empty strings are passed to
        /// clear a registration.
        /// </summary>
        private static void setCheckingValue(RegistryKey SWKey, string act_code, string check_counter, string expiretype)
        {
            SWKey.SetValue("Act_Code", act_code);
            SWKey.SetValue("Check_Counter", check_counter);
            SWKey.SetValue("Type", expiretype);
            SWKey.Flush();
        }
       
        //-------
        private static void setCheckingIDs(RegistryKey SWKey, string proc_id, string mac_id, string hd_id)
        {
            // Stores the encrypted processor, MAC and hard drive IDs under ProcID, NICID and HDID.
            SWKey.SetValue("ProcID", proc_id);
            SWKey.SetValue("NICID", mac_id);
            SWKey.SetValue("HDID", hd_id);
            SWKey.Flush();
        }
        //----------Register Me
        internal static void ShowRegistrationForm()
        {
            // Marks evaluation as running and disables the Evaluate button before showing BuyForm
            // modally. The form is disposed once it closes.
            BuyForm bf = new BuyForm();
            GlobalVariables.EvaluateON = true;
            bf.tlbEvaluate.Enabled = false;

            bf.ShowInTaskbar = false;
            bf.ShowDialog();
            bf.Dispose();
        }
    }//end of Class
}//end of namespace
