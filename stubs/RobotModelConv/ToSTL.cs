// Stand-in for the robot-model converter library (.WORK work models to STL), which no registry serves:
// it takes only files that already hold a binary STL (80-byte header, triangle count, 50 bytes a triangle)
// and hands their bytes on; any other model it refuses.
using System;
using System.Collections.Generic;
using System.IO;

namespace RobotModelConv
{
    public class ToSTL
    {
        public List<byte> GetBinaryList(string path)
        {
            var bytes = File.ReadAllBytes(path);
            if (bytes.Length < 84 || 84 + 50L * BitConverter.ToUInt32(bytes, 80) != bytes.Length)
            {
                throw new NotSupportedException("No converter for this work model: " + path);
            }
            return new List<byte>(bytes);
        }
    }
}
