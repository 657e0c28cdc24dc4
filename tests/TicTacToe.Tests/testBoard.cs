using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TicTacToe;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TicTacToe.Tests {
    //Starts the program in a folder of its own from a late board, X to move:
    //  XOX
    //  OOX
    //  ___   X wins at (2,2), draws at (1,2) and loses at (0,2)
    public static class testBoard {
        //The trace looks for the parents of every board, and those holding fewer of the start board's marks
        //are not in a table built from a late board: it says so in a message box, which is answered here.
        public static List<string> lstMessages = new List<string>();
        static System.Windows.Forms.Timer tmrMessages;

        public static string NewFolder() {
            string strDir = Path.Combine(Path.GetTempPath(), "tictactoe_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            Directory.SetCurrentDirectory(strDir);
            return strDir;
        }

        public static formTicTacToe Start() {
            classRebuildData.bolPause = true;
            classRebuildData.intStep = 1;
            classRebuildData.bolInterrupt = false;
            classRebuildData.instance = null;
            var bRec = new classBinTree.classBinRec_Record();
            bRec.Record.State = new string[] { "XOX", "OOX", "___" };
            bRec.Record.chrPlayer = 'X';
            bRec.Record.ID = classTicTacToe_Record.getUniqueID(bRec.Record.State);
            formTicTacToe.cBinRec_StartGame = bRec;
            lstMessages.Clear();
            tmrMessages?.Dispose();
            tmrMessages = new System.Windows.Forms.Timer { Interval = 20 };
            tmrMessages.Tick += (s, e) => {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm") {
                        lstMessages.Add(Get<string>(f, "msgbox_text"));
                        f.Close();
                    }
            };
            tmrMessages.Start();
            var frm = new formTicTacToe();
            frm.Show();
            if (frm.bolRebuildingData)
                Raise(frm, "OnActivated", EventArgs.Empty);//as the window manager does when the window comes up
            return frm;
        }

        //builds the table through the rebuild window's own Run button
        public static formTicTacToe Built() {
            var frm = Start();
            Pump(() => classRebuildData.instance != null);
            classRebuildData.btnPause.PerformClick();
            Pump(() => !frm.bolRebuildingData);
            return frm;
        }

        public static void Pump(Func<bool> done, int intSeconds = 60) {
            DateTime dtEnd = DateTime.Now.AddSeconds(intSeconds);
            while (!done()) {
                Assert.True(DateTime.Now < dtEnd, "timed out");
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        public static void Raise(object obj, string strMethod, EventArgs e) {
            obj.GetType().GetMethod(strMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, new object[] { e });
        }

        public static T Get<T>(object obj, string strField) {
            return (T)obj.GetType().GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }
    }
}
