/*
 * Info store grouped by category: Add files entries under "Default" unless a category is given,
 * Remove drops a whole category, and CreateReport returns a two-level string-keyed dictionary,
 * with includePrivate off by default.
 */
using System.Collections.Generic;

namespace SRDebugger.Services
{
    public interface ISystemInformationService
    {
        IEnumerable<string> GetCategories();

        IList<InfoEntry> GetInfo(string category);

        void Add(InfoEntry info, string category = "Default");
        void Remove(string category);

        Dictionary<string, Dictionary<string, object>> CreateReport(bool includePrivate = false);
    }
}
