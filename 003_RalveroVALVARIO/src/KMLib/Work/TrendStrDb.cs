/*
 * Maps a row of the TrendStrs table: a text id as the key, a string kind and an index stored as
 * integers, and the string itself, which is empty by default.
 */
using System;
using System.Data.Linq.Mapping;
using GalleVio.CutResults;
using Ralvero.Common;

namespace Ralvero.VALVARIO.KMLib.Work
{
	[Table(Name = "TrendStrs")]
	internal class TrendStrDb
	{
		[Column(DbType = "TEXT", IsPrimaryKey = true)]
		public string Id
		{
			get;
			set;
		}

		[Column(DbType = "INT NOT NULL")]
		public CutResultTrendStrType Type
		{
			get;
			set;
		}

		[Column(DbType = "INT NOT NULL")]
		public int Index
		{
			get;
			set;
		}

		[Column(DbType = "TEXT")]
		public string Str
		{
			get;
			set;
		} = "";
	}
}
