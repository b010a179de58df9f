/*
 * Collects hardware identifiers for license binding. The constructor queries WMI for a disk
 * serial, the processor ID and the MAC address of the first IP-enabled adapter, and the properties
 * hand these out. The disk and processor values are padded from a fixed character table to at
 * least 16 characters, and the disk serial is first re-encoded as hex.
 */
using System;
using System.Management;
namespace Website_Emails_Extractor
{
	class SystemIDClass
	{
		string _HDNumber="";
		string _ProcNumber="";
		string _MACNumber="";
		string _ProductCode="";
		string ErrorCode="Invalid Code";
		public SystemIDClass(string ProductCode)
		{
			_ProductCode = ProductCode;
			// An exception from the processor or MAC query propagates out of the constructor;
			// UpdateRegistry catches it.
			GetHardDiskSerialNumber(ref _HDNumber);
			GetCPUID(ref _ProcNumber);
			GetMAChineID(ref _MACNumber);
		}
		internal string GetSystemID
		{
			get
			{
				// Product codes shorter than 6 characters yield the error text instead of an ID.
				// Otherwise the first non-empty ID wins, in the order processor, disk, MAC.
				if (_ProductCode.Length<6)
                    return ErrorCode;
				string proc_mac_hd="";
				if (_ProcNumber!="") proc_mac_hd =_ProcNumber ;
				else if (_HDNumber!="") proc_mac_hd =_HDNumber ;
				else if (_MACNumber!="") proc_mac_hd =_MACNumber ;
				return proc_mac_hd;
			}
		}
		internal string HrdDriveID
		{
			get {return (_HDNumber); }
		}
		internal string GetProcessorID
		{
			get {return (_ProcNumber); }
		}
		internal string GetMACID
		{
			get {return (_MACNumber);}
		}
		/// <summary>
		/// Trims the ID and appends ComplementCharAt(length) until it is 16 characters long. For
		/// example, "ABC" gains the table characters for positions 3 to 15. Longer IDs are kept as
		/// they are.
		/// </summary>
		internal void ValidID(ref string id)
		{
			id =id.Trim() ;
			while (id.Length<16) id = id +ComplementCharAt (id.Length);
		}
		internal void GetHardDiskSerialNumber(ref string _SerialNumber)
		{
			_SerialNumber="";
			try 
			{		       
				ManagementObjectSearcher MOS = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_DiskDrive");
				ManagementObjectCollection MOC = MOS.Get();
				ManagementObject foundMO = null;
			
				foreach(ManagementObject MO in MOC)
				{
					// Only the first drive that reports a serial number is used.
					if (MO!=null && MO["SerialNumber"]!=null )
					{
						foundMO = MO;
						break;
					}
				}
				if (foundMO != null)
				{
					string tempString = foundMO["SerialNumber"].ToString(); 
					try 
					{
						// Reads the serial as pairs of hex digits turned into characters, so
						// "4142" becomes "AB". An odd length or a non-hex pair throws, and the raw
						// serial is used instead.
						for (int i = 0; i < tempString.Length; i = i + 2) 
						{
							int j = System.Convert.ToInt32(tempString.Substring(i, 2), 16);                
							_SerialNumber= _SerialNumber + (System.Convert.ToChar(j));                
						}
					}
					catch 
					{
						_SerialNumber= tempString;
					}
				}
				// With no drive found, the empty string becomes the 16 padding characters. Any WMI
				// failure leaves the ID empty.
				_SerialNumber=EncryptID (_SerialNumber.Trim());
			}
			catch 
			{
				_SerialNumber="";
			}
		}
		internal void GetCPUID(ref string _ProcessorNumber)	
        {
			try 
			{
				foreach(ManagementObject mo in  
					new ManagementObjectSearcher("select ProcessorID from Win32_Processor").Get())
				{
					if (mo != null)
					{
						// Only the first processor is used. The finally pads the value even when
						// the query throws, and the exception still propagates.
						_ProcessorNumber = mo.GetPropertyValue("ProcessorID").ToString();
						break;
					}
				}
			}
			finally 
			{
				ValidID (ref _ProcessorNumber ) ;
			}
		}
		internal void GetMAChineID(ref string _MACNumber)	
        {
            ManagementClass OMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = OMC.GetInstances();
            foreach(ManagementObject MO in moc)
            {
                // Takes the MAC address of the first adapter with IP enabled, colons removed; with
                // no such adapter the ID stays empty. This query has no catch.
                if ((bool)MO["IPEnabled"])
                {
                    _MACNumber =MO["MacAddress"].ToString();
                    _MACNumber =_MACNumber.Replace (":","");
                    break;
                }
            }
		}
		//

		private string ComplementCharAt(int n)
		{
            // Returns one fixed padding character for each position from 0 to 15 and an empty
            // string for any other position.
            string s = "";
            switch (n)
            {
                case 0:
                    s = "A";
                    break;
                case 1:
                    s = "3";
                    break;
                case 2:
                    s = "C";
                    break;
                case 3:
                    s = "4";
                    break;
                case 4:
                    s = "E";
                    break;
                case 5:
                    s = "9";
                    break;
                case 6:
                    s = "6";
                    break;
                case 7:
                    s = "2";
                    break;
                case 8:
                    s = "D";
                    break;
                case 9:
                    s = "5";
                    break;
                case 10:
                    s = "0";
                    break;
                case 11:
                    s = "7";
                    break;
                case 12:
                    s = "F";
                    break;
                case 13:
                    s = "1";
                    break;
                case 14:
                    s = "B";
                    break;
                case 15:
                    s = "8";
                    break;
            }
            return s;
		}
		private string EncryptID (string ID)
		{			
			// Encodes at most the first 8 characters as lowercase hex of their character codes,
			// pads the result through ValidID and upper-cases it. For example, "AB" gives "4142"
			// followed by 12 padding characters.
			char [] cA =ID.ToCharArray ();
			int i=0;
			ID ="";
			for (;i<cA.Length && i<8;)
			{
				ID+= System .Convert .ToInt32 (cA[i]).ToString ("x")   ; 
				i ++;
			}
			cA =null;
			ValidID (ref ID );
			return(ID.Trim ().ToUpper()) ;
		}		
	}//end of class
}//end of namespace
