 /*
  * Holds LAN settings for seven chamber channels as parallel arrays indexed by channel position 0
  * to 6. The constructor numbers the channels 1 to 7 and builds each name by appending the channel
  * number to the default name. It appends the same number as text to the default address string,
  * gives every channel the same default port, and starts the LAN-use and connected flags false.
  */
 using System.Xml.Serialization;

 namespace PfxControl
 {
     public class ChamberLanSettings
     {
         const int ChamberMaxCh = 7;
         const string DefaultChamberName = "Chamber ";
         const string DefaultIpAddress = "192.168.1.19";
         const string DefaultPortNumber = "57732";

         private int[] _chamberNumber = new int[ChamberMaxCh];
         private string[] _chamberName = new string[ChamberMaxCh];
         private bool[] _enableLanConnection = new bool[ChamberMaxCh];
         private string[] _ipAddress = new string[ChamberMaxCh];
         private string[] _portNumber = new string[ChamberMaxCh];
         private bool[] _isConnected = new bool[ChamberMaxCh];

         /// <summary>
         /// デフォルトコンストラクタ
         /// </summary>
         public ChamberLanSettings()
         {
             for (int i = 0; i < ChamberMaxCh; i++)
             {
                 _chamberNumber[i] = i + 1;
                 _chamberName[i] = DefaultChamberName + (i + 1).ToString();
                 _enableLanConnection[i] = false;
                 _ipAddress[i] = DefaultIpAddress + (i + 1).ToString();
                 _portNumber[i] = DefaultPortNumber;
                 _isConnected[i] = false;
             }
         }



         #region プロパティ

         /// <summary>
         /// Each setter replaces a whole array, so after an assignment the arrays may no longer all
         /// hold seven entries or share one length; nothing here checks them again.
         /// </summary>
         public int[] ChamberNumber
         {
             get { return _chamberNumber; }
             set { _chamberNumber = value; }
         }

         public string[] ChamberName
         {
             get { return _chamberName; }
             set { _chamberName = value; }
         }

         public bool[] EnableLanConnection
         {
             get { return _enableLanConnection; }
             set { _enableLanConnection = value; }
         }

         public string[] IpAddress
         {
             get { return _ipAddress; }
             set { _ipAddress = value; }
         }

         public string[] PortNumber
         {
             get { return _portNumber; }
             set { _portNumber = value; }
         }

         public bool[] IsConnected
         {
             get { return _isConnected; }
             set { _isConnected = value; }
         }

         #endregion
    }
}
