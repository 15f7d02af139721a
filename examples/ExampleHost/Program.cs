// Stands in for the CAD host: it creates the palette, hands it sample dialog data and answers
// its events the way the host would, writing each event to the console.
//
//   ExampleHost [DIALOGTYPE [DIMTYPE [apply]]]
//
// DIALOGTYPE is an eDlgType number (1 create, 2 modify, 4 several elements: shows the mask
// check boxes), DIMTYPE an eDimType number (1 linear, 2 elevation, 4 angle, 8 slope, 16 radius,
// 32 spot, 64 text); "apply" shows the Apply and Cancel buttons.

using System;
using System.Windows;
using AllplanWpfControls;
using SpatialDimWpfDlg;

namespace ExampleHost
{
    public static class Program
    {
        private static PaletteView m_Palette;
        private static Window m_Window;
        private static SpatialDimDialogDataManaged m_Standard;

        [STAThread]
        public static void Main(string[] args)
        {
            Application app = new Application();

            m_Palette = new PaletteView();
            m_Palette.CommonControlsInit = new CommonControlsInitInfoManaged
            {
                m_ptrArrayData = IntPtr.Zero,
                m_DocId        = 1,
                m_Stw          = IntPtr.Zero
            };
            m_Palette.DialogType  = args.Length > 0 ? int.Parse(args[0]) : 1;
            m_Palette.DimType     = args.Length > 1 ? int.Parse(args[1]) : 1;
            m_Palette.ApplyButton = args.Length > 2 && args[2] == "apply";

            m_Palette.EventWithDialogData += OnEventWithDialogData;
            m_Palette.ApplyValue          += (sender, e) => Console.WriteLine("ApplyValue: " + e.Value);
            m_Palette.ApplyChangesEvent   += (sender, e) => Console.WriteLine("ApplyChangesEvent: dim type " + e.Value);
            m_Palette.DialogFinishedEvent += OnDialogFinished;

            m_Palette.InitDialog(SampleData.Element(m_Palette.DimType));

            m_Window = new Window() { Title = "Spatial dimension", Width = 440, Height = 760, Content = m_Palette };
            app.Run(m_Window);
        }

        /// <summary>
        /// Every change comes here; m_nFunction asks the host for one of the functions below
        /// (eDlgFunction), and the answer goes back through UpdateDialog.
        /// </summary>
        private static void OnEventWithDialogData(object sender, EventArgsDialogData e)
        {
            Console.WriteLine("EventWithDialogData: Type " + e.Type + ", function " + e.DialogData.m_nFunction);

            switch (e.DialogData.m_nFunction)
            {
                case 1: // get material for the part that Type names
                    SpatialDimDialogDataManaged data = new SpatialDimDialogDataManaged(e.DialogData);
                    RepDataManaged rep = null;
                    switch (e.Type)
                    {
                        case 1:  rep = data.m_DimData.m_StdRep;     break;
                        case 2:  rep = data.m_DimData.m_DimLineRep; break;
                        case 4:  rep = data.m_DimData.m_ExtLineRep; break;
                        case 8:  rep = data.m_DimData.m_SymbolRep;  break;
                        case 16: rep = data.m_DimData.m_TextRep;    break;
                    }
                    if (rep != null)
                    {
                        rep.m_sSurface = "Materials\\Metal/Steel brushed";
                        m_Palette.UpdateDialog(data);
                    }
                    break;

                case 2: // read standard
                    if (m_Standard != null)
                        m_Palette.UpdateDialog(m_Standard);
                    break;

                case 3: // write standard
                    m_Standard = new SpatialDimDialogDataManaged(e.DialogData);
                    break;

                case 4: // adopt the values of another element
                    m_Palette.UpdateDialog(SampleData.OtherElement(m_Palette.DimType));
                    break;
            }
        }

        private static void OnDialogFinished(object sender, SimpleBoolArgs e)
        {
            Console.WriteLine("DialogFinishedEvent: " + e.Value);
            m_Palette.AllowClosing();
            m_Window.Close();
        }
    }
}
