/*
 * Photo search filters: camera, capture timing, drive recorder flag, tool name and number, work
 * id, parts number and name, process name and main program, each paired with an enable flag. The
 * parts number and process name pairs implement IWorkPartsNoCondition and IProcessNameCondition.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.SearchConditions
{
    public class PhotoSearchCondition : SearchConditionBase, IWorkPartsNoCondition, IProcessNameCondition
    {
        public bool CameraNameFilterEnabled { get; set; }
        public List<string> SelectedCameraNameList { get; set; } = new List<string>();
        /// <summary>When TimingFilterEnabled, only photos taken at the moments whose When...Enabled is set.</summary>
        public bool TimingFilterEnabled { get; set; }
        public bool WhenMacroChangedEnabled { get; set; }
        public bool WhenProcessEndEnabled { get; set; }
        public bool WhenPauseEnabled { get; set; }
        public bool WhenAlarmEnabled { get; set; }
        public bool WhenAiAlarmEnabled { get; set; }
        public bool WhenDataChangedEnabled { get; set; }
        /// <summary>
        /// SelectedIsDriveRecorder is the wanted value rather than a second switch. With the filter
        /// on and that value false, non-drive-recorder photos are wanted.
        /// </summary>
        public bool IsDriveRecorderFilterEnabled { get; set; }
        public bool SelectedIsDriveRecorder { get; set; }
        public bool ToolNameFilterEnabled { get; set; }
        public List<string> SelectedToolNameList { get; set; } = new List<string>();
        public bool ToolNoFilterEnabled { get; set; }
        /// <summary>
        /// Tool numbers are ints, matching the type of Photo.ToolNo.
        /// </summary>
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
        public List<string> SelectedMainProgramList { get; set; } = new List<string>();
    }
}
