/*
 * Extension methods that map a MachineMajorType to data used for display and setup. They give the
 * operation type used for real work, wording for programs and blocks, an illustration with a
 * cached thumbnail, the allowed MtType codes, and a filtered maker list. Most mappings are Switch
 * chains of type predicates that end in a default value or an Exception call. The long wording
 * comes from the MachineMajorTypeMixIn resource section, while the short forms are fixed literals
 * that choose between the welder group and everything else.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib {

	public static class MachineMajorTypeMixIn {

		public static List<MachineMajorType> GetAll() {
			return GalleVio.MachineMajorTypeMixIn.GetAll();
		}


		public static Size SmallImageSize { get { return new(80, 80); } }

		/// <summary>
		/// The machine-tool group becomes MachineTool, the welder group Robot and the
		/// transfer-robot arm ArmRobot. Every other type, a camera for example, becomes Sensor.
		/// </summary>
		public static OperationType RealWorkOperationType(this MachineMajorType type) {
			return type.Switch()
				.Case(x => x.IsMcGroup(),				OperationType.MachineTool)
				.Case(x => x.IsWelderGroup(),		OperationType.Robot)
				.Case(x => x.IsTransferRobotsArm(),	OperationType.ArmRobot)
				.Default(OperationType.Sensor);
		}

		public static string ProgramWord(this MachineMajorType type) {
			return type.Switch()
				.Case(x => x.IsWelderGroup(),		ResStr(2))
				.Default(ResStr(1));
		}
		/// <summary>
		/// Unlike ProgramWord, these short forms are literals and stay the same whatever the
		/// language.
		/// </summary>
		public static string ShortProgramWord(this MachineMajorType type) {
			return type.Switch()
				.Case(x => x.IsWelderGroup(),		"JOB")
				.Default("PG");
		}
		public static string BlockWord(this MachineMajorType type) {
			return type.Switch()
				.Case(x => x.IsWelderGroup(),		ResStr(4))
				.Default(ResStr(3));
		}
		public static string ShortBlockWord(this MachineMajorType type) {
			return type.Switch()
				.Case(x => x.IsWelderGroup(),		"STEP")
				.Default("BLOCK");
		}

		/// <summary>
		/// A type without a matching case gets the NoMachine picture. NoLogger reuses the machine
		/// picture, and both transfer-robot kinds share one illustration.
		/// </summary>
		public static Bitmap Image(this MachineMajorType type) {
			return type.Switch()
				.Case(x => x.IsMcGroup(),				_	=> Properties.Resources.Mc)
				.Case(x => x.IsArcWelder(),			_	=> Properties.Resources.Welder)
				.Case(x => x.IsIotPositioner(),		_	=> Properties.Resources.IotPositioner)
				.Case(x => x.IsLaserWelder(),			_	=> Properties.Resources.Laser)
				.Case(x => x.IsCsv(),							_	=> Properties.Resources.CSV)
				.Case(x => x.IsEnOcean(),					_	=> Properties.Resources.EnOcean)
				.Case(x => x.IsCamera(),					_	=> Properties.Resources.Camera)
				.Case(x => x.IsUnconnect(),				_	=> Properties.Resources.Unconnect)

				.Case(x => x.IsPlc(),							_	=> Properties.Resources.PLC)
				.Case(x => x.IsHumanDetect(),			_	=> Properties.Resources.HumanDetectAi)
				.Case(x => x.IsHandlingRobot(),		_	=> Properties.Resources.HandlingRobot)
				.Case(x => x.IsNoLogger(),				_	=> Properties.Resources.Mc)
				.Case(x => x.IsTransferRobotsArm(),		_	=> Properties.Resources.TransferRobotsArm_illust)
				.Case(x => x.IsTransferRobot(),		_	=> Properties.Resources.TransferRobotsArm_illust)
				.Default(_ => Properties.Resources.NoMachine);
		}
		public static Bitmap SmallImage(this MachineMajorType type) {
			// The lock guards the shared dictionary, so each type's thumbnail is built only once.
			// The first call zooms the full image to 80x80 and stores it, and later calls return
			// that same Bitmap object, which all callers share.
			lock( SmallImages ) {
				if( SmallImages.ContainsKey(type).Not() ) {
					SmallImages[type] = Image(type).Zoom(SmallImageSize);
				}
				return SmallImages[type];
			}
		}
		private static Dictionary<MachineMajorType, Bitmap> SmallImages { get; } = new();

		/// <summary>
		/// Machine is the only type here that yields several codes. Unconnect, HumanDetect and
		/// NoLogger all yield Unconnect, object detection reuses Camera, and a type matched by no
		/// case reaches the closing Exception call.
		/// </summary>
		public static List<MtType> MtTypes(this MachineMajorType type) {
			return type.Switch()
				.Case(MachineMajorType.Machine,				() => { return Common.Data.List.New(MtType.M, MtType.T, MtType.MM, MtType.TT, MtType.MT, MtType.P, MtType.L, MtType.W); })
				.Case(x=>x.IsWelderGroup()						,() => { return Common.Data.List.New(MtType.Welder); })
				.Case(MachineMajorType.SignalTower,			() => { return Common.Data.List.New(MtType.SignalTower); })
				.Case(x=>x.IsCsvGroup()							,() => { return Common.Data.List.New(MtType.Csv); })
				.Case(MachineMajorType.EnOcean,				() => { return Common.Data.List.New(MtType.EnOcean); })
				.Case(x=>x.IsCamera()							,() => { return Common.Data.List.New(MtType.Camera); })
				.Case(x=>x.IsUnconnect() || x.IsHumanDetect() || x.IsNoLogger()	,() => Common.Data.List.New(MtType.Unconnect))
				.Case(x=>x.IsHandlingRobot()					,() => { return Common.Data.List.New(MtType.HandlingRobot); })
				.Case(x=>x.IsRemote()							,() => { return Common.Data.List.New(MtType.Remote); })
				.Case(x=>x.IsObjectDetection()				,() => { return Common.Data.List.New(MtType.Camera); })
				.Case(x=>x.IsTransferRobotsArm()			,() => { return Common.Data.List.New(MtType.TransferRobotAndArm); })
				.Case(x=>x.IsTransferRobot()					,() => { return Common.Data.List.New(MtType.TransferRobot); })
				.Case(x=>x.IsFallbackServer()					,() => { return Common.Data.List.New(MtType.FallbackServer); })
				.Exception();
		}
		public static List<string> MtTypeStrs(this MachineMajorType type) {
			// Keeps the order of MtTypes, converting each code with MtTypeToStr.
			return MtTypes(type).ToList(x => x.MtTypeToStr());
		}
		

		public static List<MachineMaker> ValidMachineMakers(this MachineMajorType type, IList<MachineMaker> makers) {
			// Keeps makers that list no major types, or whose list contains this type.
			var makers1 = makers.Where(x => x.MajorTypes.IsNullOrEmpty() || x.MajorTypes.Contains(type)).ToList();
			var makers2 = makers1.Where(x => x.CountryTypes.IsNullOrEmpty()).ToList();
			// makers2 is the part of makers1 that lists no country types. It is handed to MoveLast
			// on makers1, and makers1 is what the method returns.
			makers1.MoveLast(makers2);
			return makers1;
		}


		private static string ResStr(int no) {
			return App.ResStr.Get("MachineMajorTypeMixIn", no);
		}
	}

}
