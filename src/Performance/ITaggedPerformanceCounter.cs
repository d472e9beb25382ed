/*
 * A performance counter that carries key/value tags. WithTag and WithTags return a tagged counter,
 * so calls can be chained.
 */
using System.Collections.Generic;

namespace CALBEREL.Atlas.Performance
{
	public interface ITaggedPerformanceCounter : IPerformanceCounter
	{
		IReadOnlyCollection<KeyValuePair<string, object>> Tags { get; }

		ITaggedPerformanceCounter WithTag(string key, object value);

		ITaggedPerformanceCounter WithTags(params KeyValuePair<string, object>[] tags);
	}
}
