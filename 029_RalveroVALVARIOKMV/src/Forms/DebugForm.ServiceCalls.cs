/*
 * Debug buttons that each exercise one call, or one read-then-write round trip, against the
 * program-wide Program.Service and related shared objects such as Program.MainForm,
 * Program.DbManager and Program.SelfAutoVersionUpSeq. Many handlers pass their work as a lambda to
 * Skin.ExceptionMsg, Skin.Progress, Skin.Async or Skin.Log, while others call the service directly
 * from the click handler. Several setters are fed exactly what the matching getter just returned,
 * so the write path runs with the server's own data. The remaining helpers copy a directory tree,
 * write a debug file to the desktop, build JSON text from an object's properties by reflection,
 * and merge numbered text lines.
 */
using devDept.Geometry;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.VisualBasic.FileIO;
using OfficeOpenXml;
using Ralvero.VALVARIO.KMLib.Operation;
using System.Runtime.Serialization.Json;
using System.Text;
using static System.Net.Mime.MediaTypeNames;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Forms;
using Newtonsoft.Json;
using Microsoft.WindowsAPICodePack.Dialogs;
using Ralvero.VALVARIO.KMLib;
using System.Windows.Controls;
using GalleVio.AzureDb;
using GalleVio.ServiceArgses;
using GalleVio.McDocuments;
using GalleVio.AzureDb.SearchConditions;
using Newtonsoft.Json.Linq;
using Ralvero.VALVARIO.KMLib.AutoVersionUp;

namespace Ralvero.VALVARIO.KMV.Forms
{
    internal partial class DebugForm : DebugFormBase
    {
        /// <summary>
        /// Sends a hard-coded ID, the number 3 and the literal "PC_NAME" to
        /// WriteOperationWithPcName; nothing is read back.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() => 
            {
                Program.Service.WriteOperationWithPcName("01116d6b9a0d4ca59e244908c2f484cb", 3, "PC_NAME");
            });
        }

        

        private void button25_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                Program.Service.Relogin();
            });
        }

        private void button26_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                // Round trip: the machine type list is fetched and sent back without changes, so
                // the setter receives data the server already holds.
                var typeList = Program.Service.GetEditMcTypeList();
                Program.Service.SetEditMcTypeList(typeList);

            });
        }

        private void button27_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                // Same get-then-set round trip for the machine list itself.
                var list = Program.Service.GetEditMcList();
                Program.Service.SetEditMcList(list);
            });
        }
        private void button28_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                // Same get-then-set round trip for the tool type list.
                var typeList = Program.Service.GetEditToolTypeList();
                Program.Service.SetEditToolTypeList(typeList);

            });
        }

        private void button29_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                // Requests operations for two hard-coded IDs, passing true as the second argument;
                // the returned value is discarded.
                List<string> ddlList = new List<string>() { "00c6a0a87e6641cb87513b4700bfb411", "01116d6b9a0d4ca59e244908c2f484cb" };
                Program.Service.GetOperations(ddlList, true);
            });
        }

        private void button30_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                // Rewrites the first "Viewer" update-info entry with its own content; if
                // ReadUpdateInfo returns an empty sequence, First throws and the exception goes to
                // the ExceptionMsg wrapper.
                var data=Program.Service.ReadUpdateInfo("Viewer");
                Program.Service.WriteUpdateInfo("Viewer", data.First());
            });
        }

        private void button31_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                var data = Program.Service.ReadUpdateInfo("Viewer");
                // Unlike the handler above, this removes the first "Viewer" entry, so each click
                // deletes one stored entry until none are left and First throws.
                Program.Service.RemoveUpdateInfo("Viewer",data.First());
            });
        }

        private void button32_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                // Adds one hard-coded ID to the update valid list; the remove handler below takes
                // the same ID back out.
                var data = new List<string>() { "00c6a0a87e6641cb87513b4700bfb411" };
                Program.Service.AddUpdateValidList(data);
            });
        }

        private void button33_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                var data = new List<string>() { "00c6a0a87e6641cb87513b4700bfb411" };
                Program.Service.RemoveUpdateValidList(data);
            });
        }

        private void button34_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
               // The result is discarded; only the call itself is exercised.
               Program.Service.ReadUpdateValidList();
            });
        }


        private void button35_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                Program.Service.GetEditAdminList();
            });
        }

        private void button36_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                // Two admin entries with IP checking turned on, the second with two IPs and two
                // mail addresses, so both single-item and multi-item lists are sent.
                var adminInfoList = new List<GalleVio.AdminInfo>()
                {
                    new GalleVio.AdminInfo() {
                        OperationUser="TestUser3",
                        IpAddressCheckEnabled = true,
                        IpAddresses = new List<string> { "192.168.0.2" },
                        MailAddresses = new List<string> { "test@mail.example" }
                    },
                    new GalleVio.AdminInfo() {
                        OperationUser="TestUser4",
                        IpAddressCheckEnabled = true,
                        IpAddresses = new List<string> { "192.168.0.3" , "192.168.0.4" },
                        MailAddresses = new List<string> { "test@mail.example" , "test2@mail.example" }
                    }
                };
                // Entries to add or update and user names to remove go to the service in a single
                // SetEditAdminList call.
                var removeUsers = new List<string> { "TestUser1" };
                // 外部ユーザの追加、更新、削除を行います

                Program.Service.SetEditAdminList(adminInfoList, removeUsers);
            });
        }

        private void button37_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                Program.Service.GetPersonalInfos();
            });
        }

        private void button38_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                Program.Service.GetLoginInfo();
            });
        }
        private void button39_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                Program.Service.GetEditAdmin();
            });
        }

        private void button40_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                // Round trip: the admin info just read is written back unchanged.
                var info = Program.Service.GetEditAdmin();
                Program.Service.SetEditAdmin(info);
            });
        }

        private void button41_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                Program.Service.GetEditPcAuthenticationList();
            });
        }

        private void button42_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                // Opens the self version-up sequence held in the program-wide
                // Program.SelfAutoVersionUpSeq.
                Program.SelfAutoVersionUpSeq.Show();
            });
        }

        private void button43_Click(object sender, EventArgs e)
        {
        }

        private void button49_Click(object sender, EventArgs e)
        {
            // Uses Skin.Progress titled "UpdateFileTest" instead of ExceptionMsg; true is passed
            // to GetUpdateFiles.
            Skin.Progress("UpdateFileTest", () =>
            {
                Program.SelfAutoVersionUpSeq.GetUpdateFiles(true);
            });
        }

        private void button50_Click(object sender, EventArgs e)
        {
            // BeginInvoke queues the work onto the main form's thread and returns at once, so the
            // dialog below is created and shown on that thread with the main form as its owner.
            Program.MainForm.BeginInvoke(new System.Action(() =>
            {
                // Without a service connection the machine list cannot be read, so a resource
                // message is shown and nothing else happens.
                if (Program.Service.IsConnected.Not())
                {
                    MsgBox.ShowTopMost(ResStr(1));
                    return;
                }
                var list = Program.DbManager.GetMcList(false, true, false, false, true);
                KmTreeSelectForm<MachineInfo> treeRadioSelectForm = new KmTreeSelectForm<MachineInfo>();
                treeRadioSelectForm.MultiSelect = false;
                treeRadioSelectForm.CanEmptySelection = true;
                // Machines are grouped as a tree: country, then company, then factory, with
                // machines as the leaves.
                treeRadioSelectForm.Items = list.ToTree(x => x.Country, x => x.Company, x => x.Factory);
                // Two items count as equal only when both are non-null and share the same Building
                // value; a null on either side never matches.
                treeRadioSelectForm.ValueEquals = (x, y) => x != null && y != null && x.Building == y.Building;
                treeRadioSelectForm.ValueNameSelector = x => x.Building;

                // The form is shown modally and disposed when it closes; the selection is not read
                // afterwards.
                treeRadioSelectForm.ShowDialogAndDispose(Program.MainForm);

            }));
        }

        private void button51_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
               // Authenticates the PC with a key built by CreatePcKey at the moment of the call.
               Program.Service.AuthenticateLv1Pc(Valvario.KMC.WebService.CreatePcKey());
            });
        }

        private void button52_Click(object sender, EventArgs e)
        {
            // Copies the whole application data folder into a hard-coded local folder via the
            // recursive CopyDir below.
            var source = Program.AppDataPath;
            var destination = @"c:\temp\1";

            CopyDir(source, destination);
        }

        /// <summary>
        /// Depth-first copy: the target folder is created, then each subfolder is copied by a
        /// recursive call, then the files at this level.
        /// </summary>
        private void CopyDir(string src, string dest)
        {
            // Directory.CreateDirectory returns without error when the folder already exists, so a
            // repeated copy into the same target gets past this step.
            Directory.CreateDirectory(dest);

            foreach (var directory in Directory.EnumerateDirectories(src))
            {
                // Each subfolder keeps its own name under dest; for example src\a\b is copied to
                // dest\a\b one recursion level down.
                CopyDir(directory, Path.Combine(dest, Path.GetFileName(directory)));
            }

            foreach (var file in Directory.EnumerateFiles(src))
            {
                // File.Copy without the overwrite flag throws IOException when the target file
                // already exists, so a second run into a non-empty target stops at the first
                // clash.
                File.Copy(file, Path.Combine(dest, Path.GetFileName(file)));
            }
        }

        private void button53_Click(object sender, EventArgs e)
        {
            Skin.ExceptionMsg(() =>
            {
                // The using block disposes the helper form once the forced PC authentication
                // returns or throws.
                using (var pcAuthForm = new DummySubForm())
                {
                    pcAuthForm.PcAuthenticateForce();
                }
            });
        }

        /// <summary>
        /// Debug用　アクションファイル(DebugAction)を作成
        /// </summary>
        private void WriteDebugActionFile(string fileName, Stream stream)
        {
            // ファイル名は50文字までとする
            fileName = fileName.Left(50);
            // ファイル名から文字種が異なるなどのエラーになる文字を除外
            var path = SpecialDirectories.Desktop.ToDir().GetDirectory("KOM-MICS_DebugAction").GetFile(fileName.ToValidFileName());
            // The comparison is done in lower case, so ".CSV" or ".Log" are kept as they are; any
            // other extension gets ".txt" appended, for example "trace.dat" becomes
            // "trace.dat.txt".
            if (path.Extension.ToLower().EqualsAny(new[] { ".csv", ".log", ".txt", ".zip" }).Not())
            {
                path = path.ChangeName(path.Name + ".txt");
            }
            // The desktop subfolder may not exist yet, so it is created before the file is opened.
            path.Directory.Create();
            // FileMode.Create truncates an existing file of the same name, so the last write for a
            // name wins.
            using (var fs = path.Open(FileMode.Create))
            {
                fs.Write(stream);
            }
        }


        /// <summary>
        /// Builds an anonymous object with an int, a WPF point and a string array to try GetJson2
        /// on mixed property types; the result is not used.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int a = 123;
            System.Windows.Point b = new System.Windows.Point(2.0, 3.0);
            string[] c = new string[] { "a", "b" };

            var t = new { a1 = a, b1 = b, c1 = c };
            var junk = GetJson2(t);
        }

        /// <summary>
        /// Serializes each public property value separately with DataContractJsonSerializer,
        /// reparses that JSON with Json.NET to reformat it indented, and joins the results as
        /// "name": value pairs separated by ",\n".
        /// </summary>
        private static string GetJson2(object obj)
        {
            // Any exception inside the lambda goes to Skin.ExceptionIgnore with "" as its fallback
            // argument; a null property value makes value.GetType() throw, for example.
            return Skin.ExceptionIgnore("", () =>
            {
                if (obj == null)
                {
                    return "";
                }

                var dictionary = new Dictionary<string, string>();

                foreach (var prop in obj.GetType().GetProperties())
                {
                    var value = prop.GetValue(obj);

                    // The serializer is built from the runtime type of the value, not the declared
                    // property type.
                    var json = new DataContractJsonSerializer(value.GetType());

                    using (var ms = new MemoryStream())
                    {
                        json.WriteObject(ms, value);
                        ms.Position = 0;
                        // The serialized bytes are decoded to text and parsed into a generic
                        // Json.NET object so that they can be written again with indentation.
                        var jsonInObject = JsonConvert.DeserializeObject(ms.ToArray().DecodeToStr());
                        dictionary.Add(prop.Name, JsonConvert.SerializeObject(jsonInObject, Newtonsoft.Json.Formatting.Indented));
                    }
                }

                // For the object in button1 the output starts with "a1": 123 followed by ",\n" and
                // the next pair; the dictionary order determines the order of the pairs.
                return dictionary.JoinStr(",\n", item => '\"' + item.Key + "\": " + item.Value);
            });
        }

        private void button54_Click(object sender, EventArgs e)
        {
                // Called directly, without an exception wrapper, so any failure surfaces in the
                // click handler.
                Program.Service.GetOperationRateThresholds();
        }

        private void button55_Click(object sender, EventArgs e)
        {
            var operationRateThreshold = Program.Service.GetOperationRateThresholds();
            // Raises the Max of the first Operation_MaintenanceSaveTime item by one, for example
            // from 10 to 11; Items[0] throws if that type has no items.
            operationRateThreshold[OperationRateValueType.Operation_MaintenanceSaveTime].Items[0].Max++;
            // Raises the Max of the last SystemDownTime item by one; Last() throws if the list is
            // empty.
            operationRateThreshold[OperationRateValueType.SystemDownTime].Items.Last().Max++;

            // Sends the whole threshold collection back, including the two changed values.
            Program.Service.UpdateOperationRateThresholds(operationRateThreshold);
        }


        private void button57_Click(object sender, EventArgs e)
        {
            // Runs the validation of the program-wide history export database.
            Program.HistoryExportDb.ValidateDataList();
        }

        /// <summary>
        /// Converts a CSV of error messages into key/value rows: each row's first cell yields a
        /// numeric ID, column 2 holds the Japanese text and column 3 the English text.
        /// </summary>
        private void btnGetSerialNumber_Click(object sender, EventArgs e)
        {
            var inputpath = @"C:\Users\testuser\Desktop\1.csv".ToFile();
            var csv = new Ralvero.Common.Data.Csv()
            {
                Encoding = Encoding.UTF8
            };
            csv.Read(inputpath);

            var outputData = new Csv();
            outputData.Encoding = Encoding.UTF8;
            foreach (var data in csv)
            {
                // Rows with no cells are skipped; shorter rows still produce output, with
                // ValueOrDefault filling in the missing columns.
                if (data.Count >= 1)
                {
                    // The ID is what Mid(3) leaves of the first cell, converted by ToInt.
                    var id = data[0].Mid(3).ToInt();
                    var jp = data.ValueOrDefault(1);
                    var en = data.ValueOrDefault(2);
                    // Each input row yields two output rows, English first; for ID 12 the keys are
                    // "ErrMsg_12_EN" and "ErrMsg_12_JP".
                    outputData.Add($"ErrMsg_{id}_EN", en);
                    outputData.Add($"ErrMsg_{id}_JP", jp);
                }
            }
            outputData.Write(@"C:\Users\testuser\Desktop\2.csv", false);
        }


        /// <summary>
        /// Joins numbered, wrapped text lines into one string per number; lines whose first token
        /// is the next expected number start a new entry, and other lines are appended to the
        /// current entry.
        /// </summary>
        public static IList<string> FormatJob(IList<string> lines)
        {
            int id = 0;
            var texts = new List<string>();
            foreach (var line in lines)
            {
                // Splitting on single spaces and dropping empty tokens collapses runs of spaces,
                // so "1   Drill  hole" gives the tokens "1", "Drill" and "hole".
                var items = line.Trim().Split(' ').Select(x => x.Trim()).Where(x => x.Any()).ToList();

                // Blank or whitespace-only lines add nothing and do not advance the numbering.
                if (items.IsNullOrEmpty())
                {
                    continue;
                }

                // Only the exact next number starts an entry, and the number itself is dropped;
                // for the lines "1 Drill hole", "deep" and "2 Tap" the result is "Drill hole deep"
                // and "Tap".
                if (items.FirstOrDefault("").ToInt() == id + 1)
                {
                    id++;
                    texts.Add(items.Skip(1).JoinStr(" "));
                }
                else if (texts.Count <= 0)
                {
                    texts.Add(items.JoinStr(" "));
                }
                else
                {
                    // A number out of sequence, such as "3" right after "1", is treated as
                    // continuation text and appended with its digits.
                    texts[texts.Count - 1] += " " + items.JoinStr(" ");
                }

            }
            return texts;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            var alarmMsgConditionDto = new AiAlarmSearchCondition();
            alarmMsgConditionDto.Clear(); // clear()無しだとデフォルト値が設定されない
            // Searches AI alarms from one year ago up to now; int.MaxValue and 0 are passed as the
            // last two arguments.
            alarmMsgConditionDto.FromDate = TimeSpanMixIn.Ago(IntMixIn.Year(1));
            alarmMsgConditionDto.ToDate = DateTime.Now;
            Program.Service.SearchDwhAiAlarm(alarmMsgConditionDto, int.MaxValue, 0);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            GetServerLogFile();
        }

        private void GetServerLogFile()
        {
            // The default pattern is the current date followed by the two-digit hour and ".*", so
            // at 14:05 the hour part is "14".
            var fileNamePattern = $"{DateTime.Now.ToYYYYMMDD(true)}{DateTime.Now.Hour:00}.*";
            if (InputBox.Show("File Name Pattern", ref fileNamePattern).IsCancel())
            {
                return;
            }

            // Skin.Async runs the listing, the download and the opening of the file, after the
            // input box has been answered.
            Skin.Async(() =>
            {
                try
                {
                    // Only files on the server matching the pattern for the current process name
                    // are listed; an empty result ends the action with no message.
                    var files = Program.Service.GetServerLogFiles(fileNamePattern, Program.Service.ProcessName);
                    if (!files.Any())
                    {
                        return;
                    }
                    // The user picks from the listed names, and only the first selected entry is
                    // used; cancelling gives null and ends the action.
                    var path = FileMixIn.SelectReadFiles(files.Select(x => x.ToString()))?.FirstOrDefault();
                    if (path == null)
                    {
                        return;
                    }

                    // A null result from the download ends the action without a message.
                    var fileName = Program.Service.GetServerLogFile(path.Name, Program.Service.ProcessName);

                    if (fileName == null)
                    {
                        return;
                    }

                    var log = $"{GetType().Name}.{ResStr(SRID.DownloadFile)} : {path.FullName}";
                    MessageBox.Show(this, log, ResStr(SRID.Confirm), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The downloaded file is opened through Process.Start with its full local
                    // path.
                    System.Diagnostics.Process.Start(fileName.FullName);
                }
                catch (CanceledException) { }
                catch (Exception ex)
                {
                    SetMsg(ex);
                }
            });
        }

        /// <summary>
        /// Same flow as GetServerLogFile, but it first asks for a sub-server index and targets that
        /// server instead of the current process.
        /// </summary>
        private void GetSubServerLogFile()
        {
            var serverPreStr = "SubServer";
            var indexStr = "0";
            if (InputBox.Show("Index", ref indexStr).IsCancel())
            {
                return;
            }
            var fileNamePattern = $"{DateTime.Now.ToYYYYMMDD(true)}{DateTime.Now.Hour:00}.*";
            if (InputBox.Show("File Name Pattern", ref fileNamePattern).IsCancel())
            {
                return;
            }

            Skin.Async(() =>
            {
                try
                {
                    var index = indexStr.ToInt();
                    // Index 0 or below gives "SubServer", and index 2 gives "SubServer2".
                    var serverName = $"{serverPreStr}{(index > 0 ? index.ToString() : "")}";

                    var files = Program.Service.GetServerLogFiles(fileNamePattern, serverName);
                    if (!files.Any())
                    {
                        return;
                    }

                    var path = FileMixIn.SelectReadFiles(files.Select(x => x.ToString()))?.FirstOrDefault();
                    if (path == null)
                    {
                        return;
                    }

                    var fileName = Program.Service.GetServerLogFile(path.Name, serverName);

                    if (fileName == null)
                    {
                        return;
                    }

                    var log = $"{GetType().Name}.{ResStr(SRID.DownloadFile)} : {path.FullName}";
                    MessageBox.Show(this, log, ResStr(SRID.Confirm), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    System.Diagnostics.Process.Start(fileName.FullName);
                }
                catch (CanceledException) { }
                catch (Exception ex)
                {
                    SetMsg(ex);
                }
            });
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // Reads the document list for a hard-coded machine ID; the result is discarded.
            Program.Service.GetMcDocumentInfos("d38117ce56544e6a83f0b8075792a91c");

        }

        private void button14_Click(object sender, EventArgs e)
        {
            string docID = "";
            if (InputBox.Show("Document ID", ref docID).IsCancel())
            {
                return;
            }

            var db = Program.Service.GetMcDocument(docID);
            // File.WriteAllBytes overwrites any earlier download at the same fixed path.
            System.IO.File.WriteAllBytes(@"c:\temp\1.pdf",db.ToArray());
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // The file picker starts at temp.pdf on the desktop and is limited to pdf; the
            // returned value is null when the user cancels.
            var path = SpecialDirectories.Desktop.ToDir().GetFile("temp.pdf")
                .SelectReadFile(this, "pdf", true);
            if (path == null)
            {
                return;
            }

            // Uploads the chosen file as an Attachment document for a hard-coded machine ID.
            Program.Service.AddMcDocument("d38117ce56544e6a83f0b8075792a91c", path, McDocumentType.Attachment, "testuser");
        }

        private void button44_Click(object sender, EventArgs e)
        {
            string docID = "";
            if (InputBox.Show("Document ID", ref docID).IsCancel())
            {
                return;
            }

            Program.Service.RemoveMcDocument(docID);
        }

        private void button47_Click(object sender, EventArgs e)
        {
            var mcid = "";
            if (InputBox.Show("McID", ref mcid).IsCancel())
            {
                return;
            }

            // Uses a separate web-service object that skips login, initialised with the configured
            // default out URL and disposed by the using block.
            using (var wss = new Valvario.KMC.WebServiceWithoutLogin())
            {
                wss.Init(Program.Config.App.WebApi.DefaultOutUrl);
                wss.GetKomMicsOptionState(mcid);
            }
        }

        private void button58_Click(object sender, EventArgs e)
        {
            var DataDisclosuresToMachineMaker = Program.Service.GetDataDisclosuresToMachineMaker();
        }

        private void button59_Click(object sender, EventArgs e)
        {
            var DataDisclosuresToToolMaker = Program.Service.GetDataDisclosuresToToolMaker();
        }

        private void button60_Click(object sender, EventArgs e)
        {
            var DataDisclosuresToMachineMaker = Program.Service.GetDataDisclosuresToMachineMaker();
            // Get-then-set round trip for the machine-maker disclosure settings.
            Program.Service.SetDataDisclosuresToMachineMaker(DataDisclosuresToMachineMaker);
        }

        private void button61_Click(object sender, EventArgs e)
        {
            var DataDisclosuresToToolMaker = Program.Service.GetDataDisclosuresToToolMaker();
            // Same get-then-set round trip for the tool-maker disclosure settings.
            Program.Service.SetDataDisclosuresToToolMaker(DataDisclosuresToToolMaker);
        }

        private void button62_Click(object sender, EventArgs e)
        {
            // Calls each SelectWriteFile overload once with empty arguments to bring up its
            // dialog; the results are not used.
            Utils.SelectWriteFile(this, "", "");
            Utils.SelectWriteFile(this, new string[] { "", "" }, "");

            "".ToFile().SelectWriteFile(this, "");
            "".ToFile().SelectWriteFile(this, new string[] { "", "" });

            // Invoke, unlike BeginInvoke above, blocks until the dialog work on the main form's
            // thread has finished.
            Program.MainForm.Invoke(new System.Action(() =>
            {
                CommonSaveFileDialog dialog = new CommonSaveFileDialog(ResStr(32));
                dialog.Filters.Add(new CommonFileDialogFilter(ResStr(33), "*.html;*.htm"));
                dialog.Filters.Add(new CommonFileDialogFilter(ResStr(34), "*.txt"));
                dialog.Filters.Add(new CommonFileDialogFilter(ResStr(35), "*.*"));
                dialog.DefaultExtension = "txt";
                dialog.AlwaysAppendDefaultExtension = true;

                // Only the chosen path is shown; nothing is written to it.
                if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    MessageBox.Show(dialog.FileName);
                }
            }));
        }
        private void button63_Click(object sender, EventArgs e)
        {
        }

        private void btnReadOpe_Click(object sender, EventArgs e)
        {
            try
            {
                var testMcId = "1cd32545529b401282d3bb4d36dfeb8d";
                // An empty result from the picker means the user cancelled, so nothing is read.
                var file = Utils.SelectReadFile(this, "*", "", true);
                if (file.IsNullOrEmpty())
                {
                    return;
                }
                // Reads the chosen operation file for a hard-coded machine ID at the current time,
                // then closes it; the list is only read, not used.
                Skin.Log("OP ReadTest", () =>
                {
                    var op = new OperationFile(true);
                    var list = op.Read(file, DateTime.Now, 0, testMcId);
                    op.Close();
                });
            }
            catch (Exception ex)
            {
                // Exceptions from picking or reading go to Program.SetErr.
                Program.SetErr(ex);
            }
        }

        private void btnOpeReadAndWrite_Click(object sender, EventArgs e)
        {
            var mcId = "1cd32545529b401282d3bb4d36dfeb8d";
            var inputFile = Utils.SelectReadFile(this, "*", "", true);
            if (inputFile.IsNullOrEmpty())
            {
                return;
            }
            // The input file is read completely, both operations and per-day processes, and closed
            // before the output file is opened, so both lists are held in memory.
            var opFile = new OperationFile(true);
            var opList = opFile.Read(inputFile, DateTime.Now, 0, mcId);
            var procList = opFile.ReadAllProcess(inputFile, DateTime.Now, mcId);
            opFile.Close();

            var outFile = Utils.SelectWriteFile(this, "*", "");
            if (outFile.IsNullOrEmpty())
            {
                return;
            }
            var outFile2 = new OperationFile(true);
            // A second OperationFile instance is opened on the output path, with false as the last
            // argument.
            outFile2.Open(outFile, DateTime.Now, false);
            foreach (var item in opList)
            {
                // All operations are written first, then every per-day process record, and the
                // file is closed only after both loops.
                outFile2.Write(item, 0, false, mcId, true);
            }
            foreach (var item in procList)
            {
                outFile2.WriteOneDayProcess(item, mcId, false);
            }
            outFile2.Close();
        }

        private void buttonFtpSetting_Click(object sender, EventArgs e)
        {
            // Opens the FTP settings sequence with fresh default parameters and an empty string.
            FtpSettingSeq.Show(new FtpSettingParam(), "");
        }
    }
}
