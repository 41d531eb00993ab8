/*
 * Debug button handlers on the form call the remote service API by hand, and helpers render,
 * measure and shrink JPEG images in memory. One handler sends an edge device location built from
 * prompted values, and another reads a machine's work-id schedule and writes back an edited copy.
 * The largest handler runs the object AI learning API end to end: project create and update, image
 * add, read, annotate and delete, then training with polling, model file reads, a cancelled second
 * run, and project deletion. Each check goes through IfFalseThenException, so the first failed
 * expectation stops the script with an exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.Valvario.KMC;
using GalleVio;
using GalleVio.Loggers;
using GalleVio.SqlServerModel;
using GalleVio.ServiceArgses;

namespace Ralvero.VALVARIO.KMV.Forms
{
	internal partial class DebugForm : DebugFormBase
	{
		private void button95_Click(object sender, EventArgs e)
		{
			// Every field comes from an InputBox prompt, with the latitude and longitude prompts
			// prefilled and converted by ToDbl, and the entry is always sent as the Staff location
			// type.
			SetEdgeDeviceLocationArgs arg = new SetEdgeDeviceLocationArgs();
			arg.EdgeDeviceId = InputBox.Show("", "EdgeDeviceId");
			arg.Location.Lat = InputBox.Show("35.681236", "Latitude").ToDbl();
			arg.Location.Lng = InputBox.Show("139.767125", "Longitude").ToDbl();
			arg.PcName = InputBox.Show("", "PcName");
			arg.Type = EdgeDeviceLocationType.Staff;
			Program.Service.SetEdgeDeviceLocation(arg);
		}

		private void button24_Click(object sender, EventArgs e)
		{
			// The schedule read here needs at least four entries, because indexes 2 and 3 are
			// swapped and indexes 0 to 2 are edited below.
			var mcId = InputBox.Show("9d886a76d45844ffa25f2582b5df3f99", "McId");
			var cur = Program.Service.GetWorkIdSchedule(mcId).Schedule;
			cur[2].Swap(cur[3]);

			var arg = new SetWorkIdScheduleArgs();
			arg.McId = mcId;
			arg.PrevSchedule = cur;
			// PrevSchedule holds the schedule as read, after the swap. Schedule is built with
			// CloneAndCast from it, so the edits below change only the Schedule side until
			// PrevSchedule itself is changed further down.
			arg.Schedule = cur.CloneAndCast<WorkIdSchedule>();
			// Entry 0 gets a date stamp and a millisecond timestamp through CopyFrom. Entries 1
			// and 2 each get one timestamp appended with AddRange.
			arg.Schedule[0].WorkIds.CopyFrom(new List<string>(2)
			{
				DateTime.Now.ToYYMMDD(),
				DateTime.Now.ToYYMMDD_HHMMSSFFF(),
			});
			arg.Schedule[1].WorkIds.AddRange(new[]
			{
				DateTime.Now.ToYYMMDD_HHMMSSFFF(),
			});
			arg.Schedule[2].WorkIds.AddRange(new[]
			{
				DateTime.Now.ToYYMMDD_HHMMSSFFF(),
			});

			// PrevSchedule is also altered before sending: entry 2 loses its work ids and its
			// UpdatedDate moves half a second later. The previous state passed to the service
			// therefore differs from the one read.
			arg.PrevSchedule[2].WorkIds.Clear();
			arg.PrevSchedule.UpdatedDate += 0.5.Sec();
			Program.Service.SetWorkIdSchedule(arg);
		}

		private void button23_Click(object sender, EventArgs e)
		{
			var mcId = InputBox.Show("9d886a76d45844ffa25f2582b5df3f99", "McId");
			var x = Program.Service.GetWorkIdSchedule(mcId);
		}

		private void button97_Click(object sender, EventArgs e)
		{
			var testPrjName = "TestProj_AllApi_";

			var prj = new ObjectAiLearnProjectConfig();
			// The project name gets a timestamp suffix. It is renamed with a fresh timestamp
			// before the update, and the check after the update searches for the new name.
			prj.ProjectName = testPrjName + DateTime.Now.ToYYMMDD_HHMMSS(true);
			Program.Service.AddObjectAiLearnProject(new AddObjectAiLearnProjectArgs() { Config = prj });
			Program.Service.GetObjectAiLearnProjcets(new GetObjectAiLearnProjectsArgs()).Any(x => x.ProjectName == prj.ProjectName).IfFalseThenException("Test Error.");
			prj.ProjectName = testPrjName + DateTime.Now.ToYYMMDD_HHMMSS(true);
			prj.LearnCond.AddTag("TestTagA");
			prj.LearnCond.AddTag("TestTagB");
			prj.LearnCond.EpochNum = 10;
			Program.Service.UpdateObjectAiLearnProject(new UpdateObjectAiLearnProjectArgs() { Config = prj });
			Program.Service.GetObjectAiLearnProjcets(new GetObjectAiLearnProjectsArgs()).Any(x => x.ProjectName == prj.ProjectName).IfFalseThenException("Test Error.");

			// One image is added with short fixed file and thumb byte arrays, so the reads below
			// can compare them byte for byte.
			Program.Service.AddObjectAiLearnImages(new AddObjectAiLearnImagesArgs()
			{
				ProjectId = prj.ProjectId,
				Images = new List<AddObjectAiLearnImagesArgsItem>(1)
				{
					new AddObjectAiLearnImagesArgsItem
					{
						LocalFilePath = "C:Test1.jpg",
						ImageSize = new Size(640, 480),
						FileBytes = new byte[] { 0x11, 0x22, 0x33 },
						ThumbBytes = new byte[] { 0x44, 0x55, 0x66 },
					}
				}
			});
			// After one add, the project listing must report ImageCount 1 and AnnotatedCount 0.
			var prjs = Program.Service.GetObjectAiLearnProjcets(new GetObjectAiLearnProjectsArgs());
			prjs.Any(x => x.ProjectName == prj.ProjectName).IfFalseThenException("Test Error.");
			(prjs.Find(x => x.ProjectName == prj.ProjectName).ImageCount == 1).IfFalseThenException("ImageCount");
			(prjs.Find(x => x.ProjectName == prj.ProjectName).AnnotatedCount == 0).IfFalseThenException("AnnotatedCount ");

			var cfg = Program.Service.GetObjectAiLearnImageConfigs(new GetObjectAiLearnImageConfigsArgs() { ProjectId = prj.ProjectId });
			cfg.Any(x => x.ProjectId == prj.ProjectId).IfFalseThenException("Test Error.");
			// Only the first returned file is compared. The full image is expected to match the
			// file bytes, and the thumb read below is expected to match the thumb bytes.
			Program.Service
				.ReadObjectAiLearnImageFiles(new ReadObjectAiLearnImageFilesArgs()
				{
					ProjectId = prj.ProjectId,
					ImageIds = cfg.ToList(x => x.ImageId),
					IsThumb = false,
				}).First().Bytes.SequenceEqual(new byte[] { 0x11, 0x22, 0x33 }).IfFalseThenException("Test Error.");

			Program.Service
				.ReadObjectAiLearnImageFiles(new ReadObjectAiLearnImageFilesArgs()
				{
					ProjectId = prj.ProjectId,
					ImageIds = cfg.ToList(x => x.ImageId),
					IsThumb = true,
				}).First().Bytes.SequenceEqual(new byte[] { 0x44, 0x55, 0x66 }).IfFalseThenException("Test Error.");

			// A label with the project's first tag and a 300x400 rectangle at (100, 200) is added
			// to the image. After the update, AnnotatedCount must rise to 1 while ImageCount stays
			// 1.
			cfg.First().AnnotInfo.AddLabel(prj.LearnCond.Tags.First()).Rect = new Rectangle(100, 200, 300, 400);
			Program.Service.UpdateObjectAiLearnImageConfigs(new UpdateObjectAiLearnImageConfigsArgs() { Configs = cfg });

			prjs = Program.Service.GetObjectAiLearnProjcets(new GetObjectAiLearnProjectsArgs());
			(prjs.Find(x => x.ProjectName == prj.ProjectName).ImageCount == 1).IfFalseThenException("ImageCount");
			(prjs.Find(x => x.ProjectName == prj.ProjectName).AnnotatedCount == 1).IfFalseThenException("AnnotatedCount ");

			// All listed images are deleted by id, and the config query that follows must return
			// an empty list.
			Program.Service.DeleteObjectAiLearnImages(new DeleteObjectAiLearnImagesArgs()
			{
				ImageIds = cfg.ToList(p => p.ImageId),
			});

			cfg = Program.Service.GetObjectAiLearnImageConfigs(new GetObjectAiLearnImageConfigsArgs()
			{ ProjectId = prj.ProjectId });

			cfg.Any().Not().IfFalseThenException("Test Error.");

			// Ten images are added, one service call each, with a file path built from the loop
			// value.
			foreach (var i in 10.Times())
			{
				Program.Service.AddObjectAiLearnImages(new AddObjectAiLearnImagesArgs()
				{
					ProjectId = prj.ProjectId,
					Images = new List<AddObjectAiLearnImagesArgsItem>(1)
					{
						new AddObjectAiLearnImagesArgsItem
						{
							LocalFilePath = "C:Test" + i + ".jpg",
							ImageSize = new Size(640, 480),
							FileBytes = new byte[] { 0x11, 0x22, 0x33 },
							ThumbBytes = new byte[] { 0x44, 0x55, 0x66 },
						}
					}
				});
			}

			cfg = Program.Service.GetObjectAiLearnImageConfigs(new GetObjectAiLearnImageConfigsArgs() { ProjectId = prj.ProjectId });

			// Every returned image gets the same label before the update, so all of them are
			// annotated when training starts.
			foreach (var i in cfg)
			{
				i.AnnotInfo.AddLabel(prj.LearnCond.Tags.First()).Rect = new Rectangle(100, 200, 300, 400);
			}
			Program.Service.UpdateObjectAiLearnImageConfigs(new UpdateObjectAiLearnImageConfigsArgs() { Configs = cfg });

			Program.Service.StartObjectAiLearning(prj.ProjectId);

			// Results are polled once per second until the state is no longer Learning. There is
			// no timeout, so the loop keeps running for as long as the service reports Learning.
			while (true)
			{
				var res = Program.Service.GetObjectAiLearnResults(new GetObjectAiLearnResultsArgs()
				{
					ProjectIds = new List<string>(1) { prj.ProjectId }
				}).First();

				Program.AddLog("GetObjectAiLearnResults : " + new { res.ProjectId, res.LearnId, res.State, res.EpochProgress, res.CompleteDate }.GetDump(), false);
				if (res.State != ObjectAiLearnState.Learning)
				{
					break;
				}
				1.Sec().Sleep();
			}

			// Both model file types are read after the run. Exist, FileName and the bytes as hex
			// are logged rather than checked.
			var mdl1 = Program.Service.ReadObjectAiLearnModelFile(new ReadObjectAiLearnModelFileArgs()
			{
				FileType = ObjectAiLearnModelFileType.Pth,
				ProjectId = prj.ProjectId,
			});
			Program.AddLog("ReadObjectAiLearnModelFile [PTH] : " + new { mdl1.Exist, mdl1.FileName, Bytes = mdl1.Bytes.ToHexStr() }.GetDump(), false);
			var mdl2 = Program.Service.ReadObjectAiLearnModelFile(new ReadObjectAiLearnModelFileArgs()
			{
				FileType = ObjectAiLearnModelFileType.Onnx,
				ProjectId = prj.ProjectId,
			});
			Program.AddLog("ReadObjectAiLearnModelFile [ONNX] : " + new { mdl2.Exist, mdl2.FileName, Bytes = mdl2.Bytes.ToHexStr() }.GetDump(), false);

			// A second run is started and cancelled at once. The same polling and model reads then
			// log what the service reports after a cancel.
			Program.Service.StartObjectAiLearning(prj.ProjectId);

			Program.Service.CancelObjectAiLearning(prj.ProjectId);

			while (true)
			{
				var res = Program.Service.GetObjectAiLearnResults(new GetObjectAiLearnResultsArgs()
				{
					ProjectIds = new List<string>(1) { prj.ProjectId }
				}).First();

				Program.AddLog("GetObjectAiLearnResults : " + new { res.ProjectId, res.LearnId, res.State, res.EpochProgress, res.CompleteDate }.GetDump(), false);
				if (res.State != ObjectAiLearnState.Learning)
				{
					break;
				}
				1.Sec().Sleep();
			}

			var mdl3 = Program.Service.ReadObjectAiLearnModelFile(new ReadObjectAiLearnModelFileArgs()
			{
				FileType = ObjectAiLearnModelFileType.Pth,
				ProjectId = prj.ProjectId,
			});
			Program.AddLog("ReadObjectAiLearnModelFile [PTH] : " + new { mdl3.Exist, mdl3.FileName, Bytes = mdl3.Bytes.ToHexStr() }.GetDump(), false);
			var mdl4 = Program.Service.ReadObjectAiLearnModelFile(new ReadObjectAiLearnModelFileArgs()
			{
				FileType = ObjectAiLearnModelFileType.Onnx,
				ProjectId = prj.ProjectId,
			});
			Program.AddLog("ReadObjectAiLearnModelFile [ONNX] : " + new { mdl4.Exist, mdl4.FileName, Bytes = mdl4.Bytes.ToHexStr() }.GetDump(), false);

			// After the project is deleted, no project with its name may remain in the listing.
			Program.Service.DeleteObjectAiLearnProject(new DeleteObjectAiLearnProjectArgs()
			{
				ProjectId = prj.ProjectId,
			});
			Program.Service.GetObjectAiLearnProjcets(new GetObjectAiLearnProjectsArgs()).Any(x => x.ProjectName == prj.ProjectName).Not().IfFalseThenException("Test Error.");
			{
				// Every project whose name starts with the test prefix is then deleted, which also
				// removes projects left behind by earlier runs of this script.
				var del = Program.Service.GetObjectAiLearnProjcets(new GetObjectAiLearnProjectsArgs()).
					Where(p => p.ProjectName.IndexOf(testPrjName) == 0).ToList();
				foreach (var i in del)
				{
					Program.Service.DeleteObjectAiLearnProject(new DeleteObjectAiLearnProjectArgs()
					{
						ProjectId = i.ProjectId,
					});
				}
			}
		}

		/// <summary>
		/// Renders a white image of the given size with mark centred in rect in 64-pixel bold text.
		/// It draws 18-pixel corner brackets on rect and puts desc at the top left in
		/// half-transparent 32-pixel text over the whole image, then returns the JPEG bytes. With
		/// rect (100, 200, 300, 400), the corners sit at x 100 and 400 and y 200 and 600, and the
		/// top-left bracket runs from (100, 200) to (118, 200) and to (100, 218).
		/// </summary>
		private static byte[] GetDebugJpg(Size size, Rectangle rect, string mark, string desc)
		{
			using (Bitmap img = new Bitmap(size.Width, size.Height))
			{
				using (Graphics gra = Graphics.FromImage(img))
				{
					gra.SmoothingMode = SmoothingMode.AntiAlias;
					gra.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
					gra.Clear(Color.White);

					using (var font = new Font("Segoe UI", 64, FontStyle.Bold, GraphicsUnit.Pixel))
					using (var brush = new SolidBrush(Color.Black))
					{
						gra.DrawString(mark, font, brush, rect, new StringFormat
						{
							Alignment = StringAlignment.Center,
							LineAlignment = StringAlignment.Center
						});
					}

					const float len = 18;
					// Right and Bottom are Left+Width and Top+Height, so the brackets on those
					// edges are drawn inward from those coordinates by len.
					float cl = rect.Left, ct = rect.Top, cr = rect.Right, cb = rect.Bottom;
					using (var pen = new Pen(Color.Black, 1))
					{
						gra.DrawLine(pen, cl, ct, cl + len, ct);
						gra.DrawLine(pen, cl, ct, cl, ct + len);
						gra.DrawLine(pen, cr - len, ct, cr, ct);
						gra.DrawLine(pen, cr, ct, cr, ct + len);
						gra.DrawLine(pen, cl, cb - len, cl, cb);
						gra.DrawLine(pen, cl, cb, cl + len, cb);
						gra.DrawLine(pen, cr, cb - len, cr, cb);
						gra.DrawLine(pen, cr - len, cb, cr, cb);
					}
					using (var font = new Font("Segoe UI", 32, FontStyle.Bold, GraphicsUnit.Pixel))
					using (var brush = new SolidBrush(Color.FromArgb(128, 0, 0, 0)))
					{
						gra.DrawString(desc, font, brush, size.ToRect(), new StringFormat
						{
							Alignment = StringAlignment.Near,
							LineAlignment = StringAlignment.Near
						});
					}

					// Flush makes pending GDI+ drawing complete before the bitmap is encoded.
					gra.Flush();

					using (var stream = new MemoryStream())
					{
						img.Save(stream, ImageFormat.Jpeg);
						return stream.ToArray();
					}
				}
			}
		}

		/// <summary>
		/// Decodes the bytes only to read their width and height. Image.FromStream throws if the
		/// bytes are not an image format GDI+ can read.
		/// </summary>
		private Size GetJpgSize(byte[] jpgBytes)
		{
			using (var x1 = new MemoryStream(jpgBytes))
			{
				using (var x2 = Image.FromStream(x1))
				{
					return new Size(x2.Width, x2.Height);
				}
			}
		}

		/// <summary>
		/// Re-encodes the image as a fixed 64x64 JPEG thumbnail, so the source aspect ratio is not
		/// kept. GetThumbnailImage requires an abort callback, and the one here always returns
		/// false, with IntPtr.Zero as its callback data.
		/// </summary>
		private byte[] GetThumb(byte[] jpgBytes)
		{
			using (var x1 = new MemoryStream(jpgBytes))
			{
				using (var x2 = Image.FromStream(x1))
				{
					using (var x3 = x2.GetThumbnailImage(64, 64, () => false, IntPtr.Zero))
					{
						using (var x4 = new MemoryStream())
						{
							x3.Save(x4, ImageFormat.Jpeg);
							return x4.ToArray();
						}
					}
				}
			}
		}
	}
}
