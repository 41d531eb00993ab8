namespace GalleVio.SqlServerModel
{
    /// <summary>The files a learned object-detection model consists of.</summary>
    public enum ObjectAiLearnModelFileType
    {
        IrXml,
        Onnx,
        Pth,
    }

    public static class ObjectAiLearnModelFileTypeMixIn
    {
        /// <summary>The file extension of the model file, with its dot.</summary>
        public static string FileExt(this ObjectAiLearnModelFileType type) =>
            type == ObjectAiLearnModelFileType.IrXml ? ".xml" : type == ObjectAiLearnModelFileType.Onnx ? ".onnx" : ".pth";
    }
}
