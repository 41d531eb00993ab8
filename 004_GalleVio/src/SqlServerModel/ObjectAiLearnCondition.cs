using System;
using System.Collections.Generic;
using System.Linq;

namespace GalleVio.SqlServerModel
{
    public enum ObjectAiLearnModelType
    {
        YOLOv5n,
    }

    public static class ObjectAiLearnModelTypeMixIn
    {
        /// <summary>Side in pixels of the square images the model takes.</summary>
        public static int ImageSize(this ObjectAiLearnModelType type) => 640;
    }

    /// <summary>Learning conditions of an object-detection project: the tags (classes) and the training settings.</summary>
    public class ObjectAiLearnCondition
    {
        public List<ObjectAiLearnTagInfo> Tags { get; set; } = new List<ObjectAiLearnTagInfo>();
        public ObjectAiLearnModelType Model { get; set; }
        public int EpochNum { get; set; }
        public int BatchSize { get; set; }
        /// <summary>Share of the images used for training; the rest validates.</summary>
        public double TrainDataRatio { get; set; }
        public bool UseShuffle { get; set; }
        public bool UseBrightness { get; set; }
        public bool IsLearnStarted { get; set; }

        public void CopyFrom(ObjectAiLearnCondition src)
        {
            Tags = src.Tags.Select(x => new ObjectAiLearnTagInfo { TagId = x.TagId, Name = x.Name }).ToList();
            Model = src.Model;
            EpochNum = src.EpochNum;
            BatchSize = src.BatchSize;
            TrainDataRatio = src.TrainDataRatio;
            UseShuffle = src.UseShuffle;
            UseBrightness = src.UseBrightness;
            IsLearnStarted = src.IsLearnStarted;
        }

        public ObjectAiLearnTagInfo AddTag(string name)
        {
            var tag = new ObjectAiLearnTagInfo { TagId = Guid.NewGuid().ToString(), Name = name };
            Tags.Add(tag);
            return tag;
        }
    }

    /// <summary>A class the model learns to find.</summary>
    public class ObjectAiLearnTagInfo
    {
        public string TagId { get; set; } = "";
        public string Name { get; set; } = "";

        public bool IsUsing(ObjectAiLearnImageConfig image) => image.AnnotInfo.Labels.Any(x => x.TagId == TagId);
    }

    /// <summary>The annotation of one image: its labelled boxes, or the mark that it shows nothing.</summary>
    public class ObjectAiLearnAnnotInfo
    {
        public List<ObjectAiLearnLabelInfo> Labels { get; set; } = new List<ObjectAiLearnLabelInfo>();
        public bool IsNoObject { get; set; }
        public bool IsAutoAnnotated { get; set; }
        public bool IsAnnotated => IsNoObject || Labels.Any();

        public ObjectAiLearnLabelInfo AddLabel(ObjectAiLearnTagInfo tag)
        {
            var label = new ObjectAiLearnLabelInfo { TagId = tag.TagId };
            Labels.Add(label);
            return label;
        }
    }
}
