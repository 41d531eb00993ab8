/*
 * Reports that a remote camera finished at a timing. It carries the target machine id, the camera
 * index and a success flag. For each image-judge type it also carries an NG macro value, an OK
 * count and an NG count. All three dictionaries start empty.
 */
using System.Collections.Generic;
using GalleVio.Remotes;
using Ralvero.VALVARIO.KMLL.Configs;

namespace GalleVio.ServiceArgses
{
    public class NotifyRemoteCameraCompleteArgs
    {
        public string TargetMcId { get; set; } = "";
        public int CameraIndex { get; set; }
        public RemoteCameraTiming Timing { get; set; }
        public bool Success { get; set; }
        public Dictionary<ImageJudgeType, int> JudgeNgMacroValues { get; set; } = new Dictionary<ImageJudgeType, int>();
        public Dictionary<ImageJudgeType, int> OkCounts { get; set; } = new Dictionary<ImageJudgeType, int>();
        public Dictionary<ImageJudgeType, int> NgCounts { get; set; } = new Dictionary<ImageJudgeType, int>();
    }
}
