using System.ComponentModel;
using System.Configuration.Install;
using GaltaTra.Utils;

namespace MetaServer.Setup
{
    /// <summary>
    /// RunInstaller(true) is what lets InstallUtil and setup custom actions find and run this
    /// installer.
    /// </summary>
    [RunInstaller(true)]
    public class MetaServer : Installer
    {
        private IContainer components;
        IniFile        winros   = new IniFile("C:\\Windows\\Winros.ini");
        IniFile        winsig   = new IniFile("C:\\Windows\\WinSig.ini");
        IniFile        reader   = new IniFile("C:\\Windows\\reader.ini");


        public MetaServer()
        {
            InitializeComponent();
        }


        public override void Install(System.Collections.IDictionary stateSaver)
        {
            // The base installer runs first, so if it throws, none of the INI files are touched.
            base.Install(stateSaver);

            // This is the folder holding this assembly. It has no trailing separator unless it is
            // a drive root.
            string   pt   = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            winros.IniWriteValue("winros",   "InternetConnection",   "1");
            // The separator is appended here, so "D:\App" is stored as "D:\App\".
            winros.IniWriteValue("winros",   "startpath",            pt + "\\");
            winros.IniWriteValue("winros",   "ProductCode",          "Signal");
            winros.IniWriteValue("winros",   "LocalServer",          "1");
            winros.IniWriteValue("winros",   "InternetUserName",     "Local");
            winros.IniWriteValue("winros",   "InternetPassword",     "Local");
            winros.IniWriteValue("winros",   "freeze",               "1");
            winros.IniWriteValue("winros",   "Regional",             "0");

            // The tick app stays off while the news app (below) starts.
            winros.IniWriteValue("TickApp",  "Start",                "0");
            winros.IniWriteValue("TickApp",  "Days",                 "1");
            winros.IniWriteValue("TickApp",  "Visible",              "0");

            winros.IniWriteValue("NewsApp",  "Days",                 "5");
            winros.IniWriteValue("NewsApp",  "Visible",              "0");
            winros.IniWriteValue("NewsApp",  "Start",                "1");


            // These match the NewsApp values written to Winros.ini above, so keep them in step.
            reader.IniWriteValue("NewsApp",  "Days",                 "5");
            reader.IniWriteValue("NewsApp",  "Visible",              "0");

            reader.IniWriteValue("LAYOUTFRAME", "HostIPAddress",    "127.0.0.1");

            // All three data hosts use loopback so clients reach the server on this machine.
            winsig.IniWriteValue("WsApp",    "DailyHost",            "127.0.0.1");
            winsig.IniWriteValue("WsApp",    "TicHost",              "127.0.0.1");
            winsig.IniWriteValue("WsApp",    "IntlTicHost",          "127.0.0.1");
        }

        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            base.Uninstall(savedState);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
