/*
 * Holds the mutable state of one session as fields, each exposed through a plain get/set property
 * with no validation. The constructor seeds every field with a starting value, so strings are
 * empty rather than null and the lists are ready to add to. SetData is the one member with
 * behaviour: it swaps in new result and log lists and stamps the time. Callers read and write the
 * properties directly, and nothing here synchronises access between threads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Diagnostics;
using AngleSharp;
using Microsoft.Web.WebView2.Core;

namespace Obsalin
{
    public class AppSession
    {
        /// <summary>
        /// Every backing field carries this attribute so debugger windows list only the properties,
        /// not each value twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _lastProcess;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _searchKeyword;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _category;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _targetLimit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDebug;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isLoadImage;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _page;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _scrollKe;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isProcessing;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isStopScroll;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AppSettings _cfg;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<LeadTarget> _targets;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Lead> _results;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Log> _logs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _listIds;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _listIdsStr;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _jmlInsert;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _jmlUpdate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _jmlIgnored;
        /// <summary>
        /// This initializer never survives, because the only constructor overwrites it with the
        /// current UTC time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _lastUpdate = DateTime.MinValue;

        /// <summary>
        /// All properties pass values straight through, so null, negative or out-of-range values
        /// are stored as given and any checks fall to the callers.
        /// </summary>
        public string Code { get => this._code; set => this._code = value; }

        public string Name { get => this._name; set => this._name = value; }

        public string LastProcess { get => this._lastProcess; set => this._lastProcess = value; }

        public string SearchKeyword { get => this._searchKeyword; set => this._searchKeyword = value; }

        public string Category { get => this._category; set => this._category = value; }

        public int TargetLimit { get => this._targetLimit; set => this._targetLimit = value; }

        public bool IsDebug { get => this._isDebug; set => this._isDebug = value; }

        public bool IsLoadImage { get => this._isLoadImage; set => this._isLoadImage = value; }

        public int Page { get => this._page; set => this._page = value; }

        public int ScrollKe { get => this._scrollKe; set => this._scrollKe = value; }

        public bool IsProcessing { get => this._isProcessing; set => this._isProcessing = value; }

        public bool IsStopScroll { get => this._isStopScroll; set => this._isStopScroll = value; }

        public AppSettings Cfg { get => this._cfg; set => this._cfg = value; }

        /// <summary>
        /// Each list can be replaced through its setter, so a caller that keeps a reference to the
        /// old list stops seeing the session's current contents after a swap.
        /// </summary>
        public List<LeadTarget> Targets { get => this._targets; set => this._targets = value; }

        public List<Lead> Results { get => this._results; set => this._results = value; }

        public List<Log> Logs { get => this._logs; set => this._logs = value; }

        public List<string> ListIds { get => this._listIds; set => this._listIds = value; }

        public List<string> ListIdsStr { get => this._listIdsStr; set => this._listIdsStr = value; }

        public int JmlInsert { get => this._jmlInsert; set => this._jmlInsert = value; }

        public int JmlUpdate { get => this._jmlUpdate; set => this._jmlUpdate = value; }

        public int JmlIgnored { get => this._jmlIgnored; set => this._jmlIgnored = value; }

        public DateTime LastUpdate { get => _lastUpdate; set => _lastUpdate = value; }

        /// <summary>
        /// Only code, name and cfg come from the caller, and none of them is checked for null.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            // The limit starts at 10 unless a caller changes it.
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            // Page and ScrollKe count from 1, not 0.
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;
            Cfg = cfg;
            // Empty lists are created here so code that adds targets, results, logs or IDs never
            // meets a null list on a new session.
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            // The timestamp is in UTC, so comparing it with DateTime.Now needs a conversion first.
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Replaces the result and log lists wholesale with the caller's List instances rather than
        /// merging them, and leaves targets, ID lists, counters and paging untouched. A null
        /// argument is stored as is.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            // Refreshed on every call, even when the same lists are passed back, so this time
            // marks the last call rather than the last actual change.
            LastUpdate = DateTime.UtcNow;
        }
    }
}
