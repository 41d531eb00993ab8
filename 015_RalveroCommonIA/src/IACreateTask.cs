/*
 * Image-creation step: the config holds a width, height, depth, channel count and fill colour.
 * Width, height and colour are tags that may take their values from other tasks, and since there
 * is no source image only these tags add dependencies. The task resolves them and stores a new,
 * uniformly filled image under the empty key. The static Action does the creation and can be
 * called directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using OpenCvSharp;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// A new image of one colour.
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IACreateTaskConfig : IATaskConfigBase
    {
        public IAIntTag Width { get; set; }
        public IAIntTag Height { get; set; }
        public BitDepth Depth { get; set; }
        public int ChCount { get; set; }
        public IAColorTag Color { get; set; }

        private IniFlow<IACreateTaskConfig> CreateFlow()
        {
            var flow = new IniFlow<IACreateTaskConfig>(this);
            flow.Add(x => x.Width, new IAIntTag(100));
            flow.Add(x => x.Height, new IAIntTag(100));
            flow.Add(x => x.Depth, BitDepth.U8);
            // With the defaults the result is a 100×100, 8-bit, 3-channel black image.
            flow.Add(x => x.ChCount, 3);
            flow.Add(x => x.Color, new IAColorTag(System.Drawing.Color.Black));
            return flow;
        }

        protected override bool ReadInner(IniBase ini) => base.ReadInner(ini) && CreateFlow().Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => base.WriteInner(ini, all) && CreateFlow().Write(ini, all);

        public override IATaskBase CreateTask() => new IACreateTask();

        public override List<string> UsedTaskKeys
        {
            get
            {
                var ret = base.UsedTaskKeys;
                if (Width.Key.Any()) ret.AddRange(Width.TaskKeys);
                if (Height.Key.Any()) ret.AddRange(Height.TaskKeys);
                if (Color.Key.Any()) ret.AddRange(Color.TaskKeys);
                return ret;
            }
        }

        [Browsable(false)]
        public override string Name => "Create";

        public override IATaskCategory Category => IATaskCategory.ImageCreate;
    }

    public class IACreateTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IACreateTaskConfig;
            // The width and height tags are resolved on every run, so a size taken from another
            // task follows that task's current result.
            var size = new Size(GetObject(config.Width), GetObject(config.Height));
            taskResult.Images.Add("", Action(size, config.Depth, config.ChCount, GetObject(config.Color)));
        }

        public static IplImage Action(Size size, BitDepth depth, int channels, Color color)
        {
            var img = Cv.CreateImage(size.ToCvSize(), depth, channels);
            // Set fills every pixel with the colour, so the new image needs no separate clearing.
            img.Set(color.ToCvColor());
            return img;
        }
    }
}
