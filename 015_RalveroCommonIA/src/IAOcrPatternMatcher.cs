/*
 * Finds substrings of OCR text that match a regular expression and can treat the letters in
 * DigitLikeClass as digits. With that option on, the constructor rewrites each `\d` outside a
 * bracket expression into a named group that also accepts those letters. MatchResults then turns
 * every character inside those groups into a digit through DigitMap. Vote merges match results
 * from several OCR passes by similar text and overlapping rectangles, picks the most frequent
 * character at each position, and ranks the merged texts. A lower-ranked text is dropped when its
 * rectangle intersects one that is already kept.
 */
using Ralvero.Common.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Ralvero.Common.IA
{
	/// <summary>
	/// OCR結果を正規表現でマッチして取り出す
	/// </summary>
	internal class IAOcrPatternMatcher
	{
		private Regex Regex { get; }
		/// <summary>
		/// Names of the groups made by Convert, in order d0, d1 and so on. It stays empty when
		/// digitLikeAsDigit is false, so MatchResults leaves the matched text unchanged.
		/// </summary>
		private List<string> DigitGroupNames { get; } = new();
		/// <summary>
		/// Its letters match the keys of DigitMap, so ToDigit can map every character this class
		/// admits besides 0-9.
		/// </summary>
		private const string DigitLikeClass = @"[0-9OoDQIli|TZzB]";

		private static readonly Dictionary<char, char> DigitMap = new()
		{
			['O'] = '0', ['o'] = '0', ['D'] = '0', ['Q'] = '0',
			['I'] = '1', ['l'] = '1', ['i'] = '1', ['|'] = '1',
			['T'] = '1',
			['Z'] = '2', ['z'] = '2',
			['B'] = '8'
		};

		public IAOcrPatternMatcher(string pattern, bool digitLikeAsDigit)
		{
			// Convert fills DigitGroupNames as a side effect, so it has to run before the regex is
			// built. With the 100 ms timeout, a slow match throws RegexMatchTimeoutException.
			var p = digitLikeAsDigit ? Convert(pattern) : pattern;
			Regex = new Regex(
				p,
				RegexOptions.CultureInvariant,
				TimeSpan.FromMilliseconds(100)
				);
		}

		public override string ToString() => Regex.ToString();

		/// <summary>
		/// For example, "\d{2,4}-\d+" becomes
		/// "(?&lt;d0&gt;[0-9OoDQIli|TZzB]{2,4})-(?&lt;d1&gt;[0-9OoDQIli|TZzB]+)". The quantifier
		/// goes inside the group so that the group covers every repeated character.
		/// </summary>
		private string Convert(string pattern)
		{
			var sb = new StringBuilder();
			var i = 0;
			while (i < pattern.Length)
			{
				var c = pattern[i];

				if (c == '\\' && i + 1 < pattern.Length && pattern[i + 1] == 'd')
				{
					i += 2;
					var quantifier = ReadQuantifier(pattern, ref i);
					var name = $"d{DigitGroupNames.Count}";
					DigitGroupNames.Add(name);
					sb.Append($@"(?<{name}>{DigitLikeClass}{quantifier})");
					continue;
				}
				// A bracket expression is copied as it stands, so a `\d` inside it keeps its usual
				// meaning. If there is no closing bracket, the rest of the pattern is copied.
				if (c == '[')
				{
					var close = pattern.IndexOf(']', i + 1);
					var end = close < 0 ? pattern.Length - 1 : close;
					sb.Append(pattern, i, end - i + 1);
					i = end + 1;
					continue;
				}

				// Other escapes are copied as a two-character pair, so in an escaped backslash
				// followed by "d" the "d" is not taken for `\d`.
				if (c == '\\' && i + 1 < pattern.Length)
				{
					sb.Append(pattern, i, 2);
					i += 2;
					continue;
				}

				sb.Append(c);
				i++;
			}

			return sb.ToString();
		}

		/// <summary>
		/// Reads a +, * or ? quantifier, or a {n,m} quantifier, at i and moves i past it. If there
		/// is none, it returns "" and leaves i unchanged. A '{' without a matching '}' also gives
		/// "", and the main loop then copies the brace.
		/// </summary>
		private static string ReadQuantifier(string pattern, ref int i)
		{
			if (i >= pattern.Length)
			{
				return "";
			}

			char c = pattern[i];

			// \d+ \d* \d?

			if (c is '+' or '*' or '?')
			{
				i++;
				return c.ToString();
			}

			// \d{2,4}

			if (c == '{')
			{
				var end = pattern.IndexOf('}', i);
				if (end > i)
				{
					var q = pattern.Substring(i, end - i + 1);
					i = end + 1;

					return q;
				}
			}

			return "";
		}

		public List<string> Match(string text) =>
			MatchResults(text)
			.Select(x => x.Text)
			.ToList();
		public List<IAOcrMatchResult> MatchResults(string text)
		{
			var resultList = new List<IAOcrMatchResult>();
			foreach (Match match in Regex.Matches(text))
			{
				// Patterns such as `\d*` can match an empty string; such matches are dropped.
				if (match.Length == 0)
				{
					continue;
				}

				var chars = match.Value.ToCharArray();

				foreach (string name in DigitGroupNames)
				{
					var g = match.Groups[name];
					if (BoolMixIn.Not(g.Success))
					{
						continue;
					}

					// Group indexes count from the start of the whole text, so subtracting
					// match.Index turns them into offsets into chars.
					var n = g.Index - match.Index;
					for (int j = 0; j < g.Length; j++)
					{
						chars[n + j] = ToDigit(chars[n + j]);
					}
				}

				// Only characters are replaced, so Length still equals the Text length. Rect is
				// left as the default empty rectangle.
				resultList.Add(new IAOcrMatchResult
				{
					Text = new string(chars),
					Index = match.Index,
					Length = match.Length
				});
			}
			return resultList;
		}

		private static char ToDigit(char c)
		{
			if (c is >= '0' and <= '9')
			{
				return c;
			}
			return DigitMap.TryGetValue(c, out var d) ? d : c;
		}

		public static List<IAOcrVoteResult> Vote(IEnumerable<IAOcrMatchResult> matches)
		{
			var groups = new List<List<IAOcrMatchResult>>();
			// Null and empty texts are skipped. A match joins the first group in which every
			// member is similar to it and overlaps it. Similar texts must have equal length, so
			// every member of a group has the length of group[0].
			foreach (var match in matches.Where(x => BoolMixIn.Not(StringMixIn.IsNullOrEmpty(x.Text))))
			{
				var target = groups.FirstOrDefault(g => g.All(x => IsSimilar(x.Text, match.Text) && IsOverlapped(x.Rect, match.Rect)));
				if (target is null)
				{
					target = new List<IAOcrMatchResult>();
					groups.Add(target);
				}
				target.Add(match);
			}

			var results = new List<IAOcrVoteResult>();
			foreach (var group in groups)
			{
				var result = new char[group[0].Text.Length];
				var votes = int.MaxValue;
				for (int i = 0; i < result.Length; i++)
				{
					// Ties go to the character seen first. Votes is the lowest winning count over
					// all positions. For "12A", "12B" and "123" the result is "12A" with 1 vote,
					// because the three last characters each have one vote.
					var charCounts = group.GroupBy(x => x.Text[i]).OrderByDescending(x => x.Count()).First();
					result[i] = charCounts.Key;
					votes = Math.Min(votes, charCounts.Count());
				}

				// The rectangle is the union of the non-empty member rectangles, or Empty when
				// there are none.
				var r = group.Select(x => x.Rect).Where(x => BoolMixIn.Not(x.IsEmpty)).ToList();
				var rect = r.Any() ? r.Aggregate(Rectangle.Union) : Rectangle.Empty;

				results.Add(new IAOcrVoteResult
				{
					Text = new string(result),
					Votes = votes,
					Rect = rect
				});
			}

			// results was built in the same order as groups, so groups[i] is the group behind
			// result i. Ties in votes go to the larger group.
			var voteResult = results
				.Select((x, i) => new { Vote = x, Count = groups[i].Count })
				.OrderByDescending(x => x.Vote.Votes)
				.ThenByDescending(x => x.Count)
				.Select(x => x.Vote)
				.ToList();

			var samePlaceRemovedList = new List<IAOcrVoteResult>();
			foreach (var vote in voteResult)
			{
				// An empty rectangle never counts as the same place, so text-only votes are never
				// removed here.
				if (samePlaceRemovedList.Any(x => IsSamePlace(x.Rect, vote.Rect)) == false)
				{
					samePlaceRemovedList.Add(vote);
				}
			}

			return samePlaceRemovedList;
		}

		/// <summary>
		/// Every rectangle here is empty, so grouping depends on text alone.
		/// </summary>
		public static List<IAOcrVoteResult> Vote(IEnumerable<string> texts) => Vote(texts.Select(x => new IAOcrMatchResult { Text = x, Length = x?.Length ?? 0 }));

		private static bool IsSamePlace(Rectangle a, Rectangle b)
		{
			if (a.IsEmpty || b.IsEmpty)
			{
				return false;
			}

			return a.IntersectsWith(b);
		}

		/// <summary>
		/// Unlike IsSamePlace, an empty rectangle counts as overlapping, so matches without a
		/// position can still be grouped.
		/// </summary>
		private static bool IsOverlapped(Rectangle a, Rectangle b)
		{
			if (a.IsEmpty || b.IsEmpty)
			{
				return true;
			}

			return a.IntersectsWith(b);
		}

		private static bool IsSimilar(string a, string b)
		{
			if (a.Length != b.Length)
			{
				return false;
			}

			// Texts are similar when fewer than half of their positions differ. With length 4, one
			// difference passes (2 < 4) and two differences fail (4 < 4 is false).
			return a.Where((x, i) => x != b[i]).Count() * 2 < a.Length;
		}

	}
}
