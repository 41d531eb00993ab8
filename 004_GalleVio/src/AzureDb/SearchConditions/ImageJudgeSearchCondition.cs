/*
 * Filters for image judge records: judge result, camera, config name, judge type, capture timing,
 * drive recorder flag, tool, work id, parts, process and main program. The timing and drive
 * recorder members mirror PhotoSearchCondition. The parts number and process name pairs implement
 * the two shared filter interfaces.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class ImageJudgeSearchCondition : SearchConditionBase, IWorkPartsNoCondition, IProcessNameCondition
    {
        /// <summary>
        /// This list sits first, while MainProgramFilterEnabled is the last member of the class.
        /// </summary>
        public List<string> SelectedMainProgramList { get; set; } = new List<string>();
        public bool JudgeResultEnabled { get; set; }
        public List<bool> SelectedJudgeResultList { get; set; } = new List<bool>();
        public bool CameraNameFilterEnabled { get; set; }
        public List<string> SelectedCameraNameList { get; set; } = new List<string>();
        public bool ConfigNameEnabled { get; set; }
        public List<string> ConfigNames { get; set; } = new List<string>();
        public bool JudgeTypeEnabled { get; set; }
        public List<Ralvero.VALVARIO.KMLL.Configs.ImageJudgeType> JudgeTypes { get; set; } = new List<Ralvero.VALVARIO.KMLL.Configs.ImageJudgeType>();
        /// <summary>
        /// When this is set, the six When...Enabled flags below choose the capture moments, as in
        /// PhotoSearchCondition.
        /// </summary>
        public bool TimingFilterEnabled { get; set; }
        public bool WhenMacroChangedEnabled { get; set; }
        public bool WhenProcessEndEnabled { get; set; }
        public bool WhenPauseEnabled { get; set; }
        public bool WhenAlarmEnabled { get; set; }
        public bool WhenAiAlarmEnabled { get; set; }
        public bool WhenDataChangedEnabled { get; set; }
        /// <summary>
        /// These are two booleans: the first switches the filter and the second is the wanted
        /// value. With the filter on and SelectedIsDriveRecorder false, non-drive-recorder images
        /// are wanted.
        /// </summary>
        public bool IsDriveRecorderFilterEnabled { get; set; }
        public bool SelectedIsDriveRecorder { get; set; }
        public bool ToolNameFilterEnabled { get; set; }
        public List<string> SelectedToolNameList { get; set; } = new List<string>();
        public bool ToolNoFilterEnabled { get; set; }
        public List<int> SelectedToolNoList { get; set; } = new List<int>();
        public bool WorkIdFilterEnabled { get; set; }
        public List<string> SelectedWorkIdList { get; set; } = new List<string>();
        public bool WorkPartsNoFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNoList { get; set; } = new List<string>();
        public bool WorkPartsNameFilterEnabled { get; set; }
        public List<string> SelectedWorkPartsNameList { get; set; } = new List<string>();
        public bool ProcessNameFilterEnabled { get; set; }
        public List<string> SelectedProcessNameList { get; set; } = new List<string>();
        public bool MainProgramFilterEnabled { get; set; }
    }
}
