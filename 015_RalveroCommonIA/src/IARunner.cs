/*
 * Runs an IA sequence through IPC. IARunner hands each IARunnerSeq to a RemoteServer set up from
 * an executable file, so Init must come before Action. RemoteClient.ExecSeq rebuilds an IASeq from
 * INI text and reads input images from memory-mapped files named "Id,key", reading ImageSizes[key]
 * bytes from each. It runs the sequence and writes the output images to new mappings named after
 * the result Id. Those mappings stay open until the next call.
 */
using Ralvero.Common.Data;
using Err = Ralvero.Common.Data.Err;
using Ralvero.Common.IA;
using Ralvero.Common.Remoting;
using OpenCvSharp;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Ralvero.Common.IA
{
	public class IARunner
	{
		private RemoteServer Server { get; } = new();

		public void Init(FileInfo exeFile)
		{
			Server.Init(exeFile);
		}

		public void Term()
		{
			Server.Term();
		}

		public IARunnerSeq CreateSeq() => new IARunnerSeq(this);

		internal void ExecSeq(IARunnerSeq seq)
		{
			Server.ExecSeq(seq);
		}
	}

	public class IARunnerSeq : IDisposable
	{
		private IARunner Runner { get; }
		public bool DebugFileWritable { get; set; }
		public IAConfig Config { get; set; } = new();
		public IATaskResult Input { get; set; } = new();
		public IATaskResult Output { get; } = new();

		internal IARunnerSeq(IARunner runner)
		{
			Runner = runner;
		}

		public void Action()
		{
			Runner.ExecSeq(this);
		}

		/// <summary>
		/// Releases the input and output results; Config is not disposed.
		/// </summary>
		public void Dispose()
		{
			Input.Dispose();
			Output.Dispose();
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	class RemoteClient : IpcClientBase<RemoteServer, RemoteClient>
	{
		private TimerWork Work { get; set; }

		public void Connect()
		{
			base.Connect("InfIARunner", "RemoteServer");

			// DoWork is handed to TimerWork with a two-second value.
			Work = new TimerWork(IntMixIn.Sec(2), DoWork);
		}

		/// <summary>
		/// The watcher is cancelled first. Application.Exit is then run through Skin.Retry, with a
		/// half-second pause once count reaches 2.
		/// </summary>
		public void ExitClient()
		{
			Work.Cancel();
			Skin.Retry(10, count =>
			{
				if (count >= 2)
				{
					Thread.Sleep(0.5.Sec());
				}
				Application.Exit();
			});
			Work.Wait(1.Sec());
		}

		/// <summary>
		/// Does nothing until Server is set or while still connected. Once the connection is lost,
		/// it exits asynchronously.
		/// </summary>
		private void DoWork()
		{
			if (Server is null)
			{
				return;
			}
			if (IsConnected)
			{
				return;
			}
			Skin.Async(ExitClient);
		}

		/// <summary>
		/// Holds the output mappings and their views. They are released at the start of the next
		/// ExecSeq, so their names stay open for reading after the method returns.
		/// </summary>
		private DisposableManager DisposableManager { get; } = new();

		public ExecSeqResult ExecSeq(ExecSeqArgs args)
		{
			try
			{
				// 前回分 dispose
				DisposableManager.Dispose();

				var seq = new IASeq();

				#region Config
				using (var ini = new IniOnMemory())
				{
					ini.FromStrings(args.ConfigStr.SplitCRLF());
					seq.Config.Read(ini);
				}
				#endregion

				#region 入力
				// Images are read in parallel, so a thread-safe queue collects them. Each mapping
				// and its stream are disposed once the bytes have been decoded.
				var imgs = new ThreadSafeQueue<KeyValuePair<string, IplImage>>();
				Parallel.ForEach(args.ImageSizes, item =>
				{
					Skin.Dispose(dis =>
					{
						var mmf = dis.Add(MemoryMappedFile.OpenExisting(args.Id + "," + item.Key));
						var strm = dis.Add(mmf.CreateViewStream());
						var imgBytes = new byte[item.Value];
						strm.Read(imgBytes, 0, imgBytes.Length);
						var img = OpenCvSharpMixIn.ToIplImage(imgBytes.ToList());
						imgs.Enqueue(new KeyValuePair<string, IplImage>(item.Key, img));
					});
				});

				var input = new IATaskResult();
				foreach (var item in imgs.DequeueAll())
				{
					input.Images.Add(item.Key, item.Value);
				}

				foreach (var item in args.Objects)
				{
					input.Objects.Add(item.Key, item.Value);
				}

				seq.Result.Add("Input", input);

				// The configuration is checked against the "Input" result before the sequence
				// runs; a failure throws with the check's message.
				if (BoolMixIn.Not(seq.Config.Check(out var msg, seq.Result))) throw new Exception(msg);
				#endregion

				GC.Collect();

				// When debug files are requested, every task result is kept so that it can be
				// written out.
				seq.CanDisposeWastedTasks = BoolMixIn.Not(args.DebugFileWritable);

				seq.Action();

				var result = new ExecSeqResult();

				// If there is no "Output" result, ExecSeqResult is returned with empty
				// dictionaries.
				var output = seq.Result.ValueOrDefault("Output");

				if (output is not null)
				{
					result.Objects = output.Objects.ToDictionary();

					var imageSizes = new ThreadSafeQueue<KeyValuePair<string, int>>();
					Parallel.ForEach(output.Images, item =>
					{
						var img = item.Value;
						var bytes = img.ToByteList(false).ToArray();
						// Added to DisposableManager instead of a using block, so the mapping is
						// still alive after the method returns.
						var mmf = DisposableManager.Add(MemoryMappedFile.CreateNew(result.Id + "," + item.Key, bytes.Length));
						var strm = DisposableManager.Add(mmf.CreateViewStream());
						strm.Write(bytes, 0, bytes.Length);

						imageSizes.Enqueue(new KeyValuePair<string, int>(item.Key, bytes.Length));
					});
					result.ImageSizes = imageSizes.DequeueAll().ToDictionary();
				}

				if (args.DebugFileWritable)
				{
					var di = Program.AppDataPath.ToDir().GetDirectory("Result");
					// ファイル出力
					di.Create();
					seq.Result.WriteImageFiles(di.FullName);
					seq.Result.WriteIniFile(di.GetFile("Result.ini").FullName);
				}

				// The results are released only after the output bytes have been copied into the
				// mappings.
				seq.Result.Dispose();

				GC.Collect();

				return result;
			}
			catch (Exception ex)
			{
				Err.Common.SetErr(ex);
				// Only the formatted message is passed on; the exception type and stack trace are
				// not.
				throw new Exception(ex.FormattedMessage());
			}
		}
	}

	[Serializable]
	class ExecSeqArgs
	{
		/// <summary>
		/// A new GUID for each instance. It is the prefix of the memory-mapped file names.
		/// </summary>
		public string Id { get; } = Guid.NewGuid().ToString();
		public bool DebugFileWritable { get; set; }
		public string ConfigStr { get; set; } = "";
		public Dictionary<string, int> ImageSizes { get; set; } = new();
		public Dictionary<string, object> Objects { get; set; } = new();
	}

	[Serializable]
	class ExecSeqResult
	{
		public string Id { get; } = Guid.NewGuid().ToString();
		public Dictionary<string, int> ImageSizes { get; set; } = new();
		public Dictionary<string, object> Objects { get; set; } = new();
	}
}
