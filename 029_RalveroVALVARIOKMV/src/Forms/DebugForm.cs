using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib.Tchmores;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ralvero.Common.UI;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.VALVARIO.KMLib.Controls;
using devDept.Eyeshot;
using Ralvero.VALVARIO.KMLib;
using GalleVio;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using Utils = Ralvero.Common.Utils;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// デバックフォームです。
    /// </summary>
    internal partial class DebugForm : DebugFormBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBox1;
        private Ralvero.Common.UI.LinerPanel linerPanel2;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label2;
        private Ralvero.Common.UI.LinerPanel linerPanel1;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOperationNum;
        private System.Windows.Forms.Button btnWriteOpe;
        private Ralvero.Common.UI.LinerPanel linerPanel3;
        private System.Windows.Forms.TextBox txtPassWd;
        private System.Windows.Forms.Label label3;
        private Ralvero.Common.UI.LinerPanel linerPanel5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMcID;
        private System.Windows.Forms.Label label5;
        private Ralvero.Common.UI.LinerPanel linerPanel4;
        private System.Windows.Forms.Button btnTestConnect;
        private System.Windows.Forms.Button btnCsvLineCnt;
        private System.Windows.Forms.TextBox txtCuttingForce;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button btnShowPdfManual;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Panel panel2;
        private Ralvero.Common.UI.Caption caption2;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.Button button28;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Button button30;
        private System.Windows.Forms.Button button31;
        private System.Windows.Forms.Button button33;
        private System.Windows.Forms.Button button32;
        private System.Windows.Forms.Button button34;
        private System.Windows.Forms.Button button35;
        private System.Windows.Forms.Button button36;
        private System.Windows.Forms.Button button37;
        private System.Windows.Forms.Button button38;
        private System.Windows.Forms.Button button40;
        private System.Windows.Forms.Button button39;
        private System.Windows.Forms.Button button42;
        private System.Windows.Forms.Button button41;
        private System.Windows.Forms.Button button43;
        private System.Windows.Forms.Button button45;
        private System.Windows.Forms.Button button46;
        private System.Windows.Forms.Button button48;
        private System.Windows.Forms.Button button49;
        private System.Windows.Forms.Button button50;
        private System.Windows.Forms.Button button51;
        private System.Windows.Forms.Button button52;
        private System.Windows.Forms.Button button53;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button54;
        private System.Windows.Forms.Button button55;
        private System.Windows.Forms.Button button57;
        private System.Windows.Forms.Button btnGetSerialNumber;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button44;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button47;
        private System.Windows.Forms.Button button58;
        private System.Windows.Forms.Button button59;
        private System.Windows.Forms.Button button61;
        private System.Windows.Forms.Button button60;
        private System.Windows.Forms.Button button62;
        private System.Windows.Forms.Button button63;
        private System.Windows.Forms.Button btnReadOpe;
        private System.Windows.Forms.Button btnOpeReadAndWrite;
        private System.Windows.Forms.Button buttonFtpSetting;
        private System.Windows.Forms.Button button64;
        private System.Windows.Forms.Button button65;
        private System.Windows.Forms.Button button66;
        private System.Windows.Forms.Button btnReplicationDbInfoExtract;
        private System.Windows.Forms.Button btnSubServerLog;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnTestSearchAndOutputEdgeDeviceInfos;
        private System.Windows.Forms.Button button68;
        private System.Windows.Forms.Button button67;
        private System.Windows.Forms.Button button69;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button button70;
        private System.Windows.Forms.Button button71;
        private System.Windows.Forms.Button button56;
        private System.Windows.Forms.Button button72;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Button button73;
        private System.Windows.Forms.Button button74;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Button button79;
        private System.Windows.Forms.Button button78;
        private System.Windows.Forms.Button button75;
        private System.Windows.Forms.Button button76;
        private System.Windows.Forms.Button button77;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.Button button84;
        private System.Windows.Forms.Button button80;
        private System.Windows.Forms.Button button81;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Button button85;
        private System.Windows.Forms.Button button82;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Button button86;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label label6;
        private Ralvero.VALVARIO.KMLib.Controls.KmButton btnOutScheduleCsv;
        private System.Windows.Forms.Button btnDebugSchedule;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.Button button88;
        private System.Windows.Forms.Button button87;
        private System.Windows.Forms.Button button83;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Button button89;
        private System.Windows.Forms.Button button92;
        private System.Windows.Forms.Button button91;
        private System.Windows.Forms.Button button90;
        private System.Windows.Forms.Button button93;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Button button94;
        private System.Windows.Forms.Button button95;
        private System.Windows.Forms.Panel panel32;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Panel panel33;
        private System.Windows.Forms.Button button97;
        private System.Windows.Forms.Button button96;
        private System.Windows.Forms.Button button98;
        private System.Windows.Forms.TextBox txtDecStr;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDecId;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDecMcId;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnOpeInfoDec;
        private System.Windows.Forms.Panel panel34;
        private System.Windows.Forms.Button button99;
        private System.Windows.Forms.Button button100;
        private System.Windows.Forms.Button button101;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.Button button102;
        private System.Windows.Forms.Button button103;
        private System.Windows.Forms.Button button104;

        public DebugForm()
        {
            InitializeComponent();

            ControlMixIn.RefreshTabIndex(this);
            this.WindowState = FormWindowState.Minimized;
            this.MainForm = Program.MainForm;
            this.Objects.Add("Config", Program.Config);
            this.Objects.Add("EditedConfig", Program.EditedConfig);
            this.Objects.Add("DevMng", Program.DevMng);
            this.Objects.Add("Service", Program.Service);
            this.Objects.Add("DbManager", Program.DbManager);
            this.Objects.Add("Cache", Program.Cache);
            this.Objects.Add("LocalMachine", Program.LocalMachine);
            this.Objects.Add("AdminFunctionsSeq", Program.AdminFunctionsSeq);
            this.Objects.Add("Tchmore", Tchmore.Instance);
            foreach (Nameable<object> nm in Program.PluginMng.GetPluginsForDebug())
            {
                this.Objects[nm.Name] = nm.Value;
            }
            btnShowPdfManual.Text = ResStr(18);
            button6.Text = ResStr(19);
            btnCsvLineCnt.Text = ResStr(20);
            groupBox1.Text = ResStr(21);
            btnWriteOpe.Text = ResStr(22);
            label4.Text = ResStr(23);
            btnTestConnect.Text = ResStr(24);
            label2.Text = ResStr(25);


            this.AddLogStyle("[WebService]", Color.Empty,
                ColorMixIn.Blend(Color.Cyan, Color.White, 0.9));

        }

        private string DebugActionCommand = "";

        protected override void DrawInner()
        {
            pnlCustom.Visible = Program.Config.DeveloperDebug;
        }

        private static void AddResult(CutParams currentParam, int destTNo, KeyValueList<int, CutParams> results)
        {
            if (currentParam != null && !destTNo.Equals(int.MinValue))
            {
                results.Add(destTNo, currentParam);
            }
        }

        private void btnEPPlus_Click(object sender, EventArgs e)
        {
#if true
            DateTime valueCheck=new DateTime();
                                   DateTime valueCheck2=new DateTime();

            ExcelEPPlus.Write(@"D:\b.xlsx", wb =>
              {
                  var ws = wb.Worksheets[1];
                  ws.Cells[2,2].Value = valueCheck;
                  ws.Cells[2, 2].Style.Numberformat.Format = "yyyy/m/d hh:mm";
              });
             
         MessageBox.Show(StringMixIn.FormatStr("Write test - Excel:{0}  !=  EPPlus:{1}", valueCheck, valueCheck2));

            try
            {
                ExcelEPPlus.Read(@"D:\b.xlsx", wb =>
                 {
                     var ws = wb.Worksheets[1];
                        valueCheck2 = (DateTime)ws.Cells[2, 2].Value;
                 });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

             MessageBox.Show(StringMixIn.FormatStr("Read test - Excel:{0}  !=  EPPlus:{1}", valueCheck, valueCheck2));
           
            IntMixIn.Times(5, _ =>
            {
                ExcelEPPlus.Read(@"D:\b.xlsx", wb =>
                {
                    foreach (ExcelWorksheet ws in wb.Worksheets)
                    {
                        foreach (ExcelDrawing item in ws.Drawings)
                        {


                        }
                    }


                });
            });
            foreach (int item in IntMixIn.Times(5))
            {

            }
#endif
        }

        private void btnEPPlusSpeedTest_Click(object sender, EventArgs e)
        {
            var testData = new object[256, 256];
            for (int r = 0; r < 256; r++)
            {
                for (int c = 0; c < 256; c++)
                {
                    testData[r, c] = r * 256 + c;
                }
            }

            ExcelEPPlus.Write(@"D:\b.xlsx", wb =>
            {
                var ws = wb.Worksheets[1];

                Skin.Log("Start : PPlus", () =>
                {
                    EPPlusMixIn.WriteRange(ws, 1, 1, testData);
                });
            });


        }

        private void btnShowPdfManual_Click(object sender, EventArgs e)
        {
            string options = "/A \"toolbar=0,statusbar=0,messages=0,navpanes=0,=OpenActions\"";
            string command = StringMixIn.FormatStr("/s /o {0} \"{1}\\{2}\"", options, Program.ExeResourcesPath, ResStr(16));
            Process.Start(@"AcroRd32.exe", command);
            Toast.Show(ResStr(17));
        }

        private void btnTestConnect_Click(object sender, EventArgs e)
        {
            string url = txtUrl.Text;
            string userName = txtUserName.Text;
            string passwd = txtPassWd.Text;

            Ralvero.Valvario.KMC.WebService service =
                new Ralvero.Valvario.KMC.WebService(true, false, "", "", default(MachineMajorType), false);
            try
            {
                service.InitIgnoreException(userName, passwd, url);
                if (!service.IsConnected) Program.ThrowException();
                MsgBox.Show(ResStr(5));//"接続に成功しました。"
            }
            catch (Exception ex)
            {
                Program.ShowErrMsgBox(ex);
            }
            finally
            {
                service.Dispose();
            }
        }

        private void btnWriteOpe_Click(object sender, EventArgs e)
        {
            string url = txtUrl.Text;
            string userName = txtUserName.Text;
            string passwd = txtPassWd.Text;
            int ope = StringMixIn.ToInt(txtOperationNum.Text);
            string mcId = txtMcID.Text;

            Ralvero.Valvario.KMC.WebService service =
                new Ralvero.Valvario.KMC.WebService(true, false, "", "", default(MachineMajorType), false);
            try
            {
                service.InitIgnoreException(userName, passwd, url);
                if (!service.IsConnected) Program.ThrowException();

                service.WriteOperation(mcId, ope);
                MsgBox.Show(ResStr(6));//"書き込みに成功しました。"
            }
            catch (Exception ex)
            {
                Program.ShowErrMsgBox(ex);
            }
            finally
            {
                service.Dispose();
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Program.MainForm.BeginInvoke(new Action(delegate()
            {
                FormMixIn.ShowDialogAndDispose(new DebugGetNcLogForm(), Program.MainForm);
            }));
        }

        private void button5_Click(object sender, EventArgs e)
        {
            CalcAirCutMinute();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            var drivInfos = Program.Service.GetDriveInfo();
            long free = drivInfos.Sum(x => x.FreeByte);
            long total = drivInfos.Sum(x => x.TotalByte);

            Program.AddLog(StringMixIn.FormatStr("DriveInfo space={0} size={1}",free,total));
        }

        private void button8_Click(object sender, EventArgs e)
        {
            Program.MainForm.BeginInvoke(new Action(delegate()
            {
                string srcPath = Utils.SelectReadFile(Program.MainForm, "*");
                string destPath = Utils.SelectReadFile(Program.MainForm, "*");

                ExcelPackage srcExcel = new ExcelPackage(new FileInfo(srcPath));
                ExcelPackage destExcel = new ExcelPackage(new FileInfo(destPath));

                ExcelWorkbook srcWorkbook = srcExcel.Workbook;
                ExcelWorkbook destWorkbook = destExcel.Workbook;

                ExcelWorksheet srcSheet = srcWorkbook.Worksheets[1];
                ExcelRange srcRange = srcSheet.Cells[3, 1];

                var srcChart = srcSheet.Drawings.FirstOrDefault(x => x is OfficeOpenXml.Drawing.Chart.ExcelBarChart);

                ExcelWorksheet destSheet = destWorkbook.Worksheets[1];

                var destChart = destSheet.Drawings.FirstOrDefault(x => x is OfficeOpenXml.Drawing.Chart.ExcelBarChart);

                var tu = ((OfficeOpenXml.Drawing.Chart.ExcelChart)destSheet.Drawings[0]).Axis.FirstOrDefault(x=>x.AxisPosition.Equals(OfficeOpenXml.Drawing.Chart.eAxisPosition.Left));

                var src = (OfficeOpenXml.Drawing.Chart.ExcelBarChart)destSheet.Drawings[0];
                var dest = (OfficeOpenXml.Drawing.Chart.ExcelBarChart)srcSheet.Drawings[0];

                var src2 = src.Border.Fill.Color;
                dest.Border.Fill.Color = Color.FromArgb(79, 189, 129);

                srcExcel.Save();
                destExcel.Save();

            }));
        }

        private System.Random _r;
        private System.Random DRondom { get { return this._r ?? (this._r = new Random()); } }

        public string RandomStr(int count)
        {
            char[] str = new char[count];

            for (int i = 0; i < count; i++)
            {
                int index = DRondom.Next(0, ("0123456789abcdefghijklnmopqrstuvwxyz").Length);

                str[i] = ("0123456789abcdefghijklnmopqrstuvwxyz")[index];
            }
            return new string(str);
        }

        public string RandomBoolStr()
        {
            return (DRondom.Next(0, 2) % 2) != 0 ? "FALSE" : "TRUE";
        }

        public string RandomIntStr(int min = 0, int max = 99999)
        {
            return DRondom.Next(min, max).ToString();
        }
        public string RandomDoubleStr(double min = 0, double max = 100d)
        {
            return (min + max * DRondom.NextDouble()).ToString();
        }

        private void CalcAirCutMinute()
        {
            double cutting_force = double.Parse(txtCuttingForce.Text);
            string cut_str = ResStr(7); //"加工"

            Csv readCsv = new Csv();
            string readPath = "";

            Program.MainForm.Invoke(new Action(() =>
            {
                readPath = Utils.SelectReadFile(Program.MainForm, new List<string>() { "csv", "txt" });
            }));
            if (readPath.IsNullOrEmpty())
            {
                return;
            }
            readCsv.Read(readPath);

            int currentToolNo = int.MinValue;
            var results = new KeyValueList<int, CutParams>();
            CutParams currentParam = null;

            foreach (var item in readCsv)
            {
                try
                {
                    int dummyNum;
                    if (!int.TryParse(item[CutResultClmMixin.ClmNo(CutResultClmType.Year)], out dummyNum))
                    {
                        AddResult(currentParam, currentToolNo, results);
                        continue;
                    }

                    int destTNo = item[CutResultClmMixin.ClmNo(CutResultClmType.ToolNo)].ToInt(int.MinValue);

                    if (destTNo != currentToolNo)
                    {
                        AddResult(currentParam, currentToolNo, results);

                        currentParam = new CutParams();
                        currentToolNo = destTNo;
                        if(currentToolNo.Equals(int.MinValue))
                        {
                            continue;
                        }
                    }

                    if (currentParam == null) continue;
                    currentParam.AllRow++;

                    if (!item[CutResultClmMixin.ClmNo(CutResultClmType.Operation)].Trim().Equals(cut_str)) //加工データではない
                    {
                        continue;
                    }
                    currentParam.CutCount++;


                    if (item[CutResultClmMixin.ClmNo(CutResultClmType.CutForce)].ToDbl() <= cutting_force)
                    {
                        currentParam.AirCutCount++;
                    }
                }
                catch (Exception)
                {
                }
            }

            if (results.All(x => x.Value != currentParam)) AddResult(currentParam, currentToolNo, results);

            Csv outCsv = new Csv();
            string destDir = Path.GetDirectoryName(readPath);
            string destPath = StringMixIn.FormatStr(@"{0}\{1}_result.csv", destDir,
                                Path.GetFileNameWithoutExtension(readPath));

            foreach (var item in results)
            {
                var line = outCsv.Add();
                line.Add(StringMixIn.FormatStr(ResStr(8), item.Key));//"工具No {0} "
                line.Add(StringMixIn.FormatStr(ResStr(9), item.Value.AircutRate));//"空加工率 {0}"
                line.Add(StringMixIn.FormatStr(ResStr(10), item.Value.AirCutMin));//"空加工時間(分) {0}"
                line.Add(StringMixIn.FormatStr(ResStr(11), item.Value.CutMin));//"加工時間 {0}"
                line.Add(StringMixIn.FormatStr(ResStr(12), item.Value.AllMin));//"合計時間 {0}"
            }
            outCsv.Write(destPath, false);

        }

        private static string ResStr(int no)
        {
            return Program.ResStr.Get("DebugForm", no);
        }

        private void button11_Click(object sender, EventArgs e)
        {
            Program.MainForm.BeginInvoke(new Action(delegate()
            {
                MachineInfo destMac = MachineInfoMixIn
                                    .SelectItem<MachineInfo>(Program.DbManager.GetMcList(
                                       false, true, false, false, true), Program.MainForm);

                if (destMac == null)
                {
                    return;
                }

                string mcId = destMac.McId;

                Program.Service.StartToolManageLock(mcId);
            }));
        }

        private void button12_Click(object sender, EventArgs e)
        {
            Program.MainForm.BeginInvoke(new Action(delegate()
            {
                MachineInfo destMac = MachineInfoMixIn
                   .SelectItem<MachineInfo>(Program.DbManager.GetMcList(
                      false, true, false, false, true), Program.MainForm);

                if (destMac == null)
                {
                    return;
                }
                string mcId = destMac.McId;

                Program.Service.EndToolManageLock(mcId);
            }));
        }

        private void button13_Click(object sender, EventArgs e)
        {
            Program.MainForm.BeginInvoke(new Action(delegate()
            {
                MachineInfo destMac = MachineInfoMixIn
                   .SelectItem<MachineInfo>(Program.DbManager.GetMcList(
                      false, true, false, false, true), Program.MainForm);

                if (destMac == null)
                {
                    return;
                }

                string mcId = destMac.McId;

                bool flag = Program.Service.ToolManageLocked(mcId);
                MsgBox.Show(StringMixIn.FormatStr("Locked={0}", flag));
            }));
        }

        private void pnlCustom_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button15_Click(object sender, EventArgs e)
        {
            Program.MainForm.BeginInvoke(new Action(delegate()
            {
                string path = Utils.SelectReadFile(Program.MainForm, "*");
                if (path.IsNullOrEmpty())
                {
                    return;
                }

                Skin.Log("Charcount", () =>
                {
                    string[] lines = File.ReadAllLines(path);

                    List<int> lineCnts = new List<int>();

                    int cnt = 0;
                    for (int i = 0; i < lines.Length; i++)
                    {
                        int len = lines[i].Length;
                        cnt += len + 1; //改行文字分追加
                        lineCnts.Add(cnt);
                    }

                    Program.AddLog("Count=" + lineCnts.Count, false);

                });

            }));
        }
        /// <summary>
        ///     PCトークンリクエスト処理
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            try
            {
                PcAuthenticationRequestInfo info = new PcAuthenticationRequestInfo();
                info.UserMailAdress = "sample.user@mail.example";  // ユーザメールアドレス
                info.MsgToAdmin = "Message\r\nsample";                // 担当者へのメッセージ
                info.Place = "SamplePlace";                             // 場所
                info.Department = "Department";                         // 部署
                info.Group = "Group";                                // 班
                info.PersonalName = "sample user";               // 氏名
                info.PcKey = Ralvero.Valvario.KMC.WebService.CreatePcKey();      // PCキー

                Program.Service.RequestPcToken(info);
            }
            catch (Exception c)
            {
                Program.ShowErrMsgBox(c);
            }
        }

        private void button18_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(DebugActionCommand_CrcReject);
        }

        private void button19_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(DebugActionCommand_TimeReject);
        }

        private void button20_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(DebugActionCommand_PrevNgForce);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {

                List<string> newRow = "00c6a0a87e6641cb87513b4700bfb411,,,,,,,TestMsg,20170113 135818,".Split(',').ToList();
                Program.Service.AddAlarm(newRow);


            });

        }

        private void button21_Click(object sender, EventArgs e)
        {

        }
    }
}
