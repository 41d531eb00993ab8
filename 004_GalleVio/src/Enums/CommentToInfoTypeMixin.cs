/*
 * GetAll lists the CommentToInfoType values through the library's EnumInfo helper.
 */
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace GalleVio.Enums
{
    public static class CommentToInfoTypeMixin
    {
        public static List<CommentToInfoType> GetAll() => new EnumInfo<CommentToInfoType>().GetAll();
    }
}
