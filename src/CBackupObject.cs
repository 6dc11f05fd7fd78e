/*
 * Models one backup entry, a source file or directory, together with its copy and delete option
 * flags, its target location and its filename exclusion patterns. Every option setter enforces
 * which options may be on together by switching off conflicting flags through their own setters,
 * and it raises the Refresh event when its value changes. GetTargetPath maps a source path into a
 * per-entry backup root, or into the shared static GlobalBackupPath when the entry has none.
 * IsExcluded tests names against the stored patterns as case-insensitive wildcards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Welmeren;
using System.Text.RegularExpressions;

namespace SmartBackup
{
    /// <summary>
    /// Directory-ness is fixed at construction; the directory-only options (IncludeSubdirectories,
    /// CopyOnlyNew, DeleteNonExistingS, DeleteNonExistingT) always read false on a file entry
    /// because their setters force them off.
    /// </summary>
    internal class CBackupObject
    {
        // Delegate event types

        public delegate void RefreshEventHandler(CBackupObject p_Self);
        //------------------------------------------
        // CBackupObject: State variables           
        //------------------------------------------
        private string _Path = "";
        /// <summary>
        /// Per-entry target root; the empty string means GetTargetPath falls back to
        /// GlobalBackupPath instead.
        /// </summary>
        private string _BackupPath = "";
        /// <summary>
        /// Patterns are stored after normalization by Welmeren.Tools.toValidPathname, with no
        /// duplicates, and in insertion order, which is the order ExclusionListString writes them
        /// out.
        /// </summary>
        private List<string> _ExcludeList;
        /// <summary>
        /// Snapshot taken whenever Path is assigned: true means the path was missing at that
        /// moment, and Exists then reports false without checking the disk again.
        /// </summary>
        private bool _NonPresent = false;
        private bool _IsDirectory = false;
        private bool _IncludeSubdirectories = false;
        private bool _OverwriteIfNewer = false;
        private bool _OverwriteIfLarger = false;
        private bool _CopyOnlyArchive = false;
        private bool _CopyOnlyExisting = false;
        private bool _CopyOnlyNew = false;
        private bool _ClearDestination = false;
        private bool _DeleteSource = false;
        private bool _DeleteNonExistingS = false;
        private bool _DeleteNonExistingT = false;
        /// <summary>
        /// Static and so shared by every instance; read only by GetTargetPath, and only for entries
        /// whose own BackupPath is empty.
        /// </summary>
        public static string GlobalBackupPath;

        //-------------------------------------------------------
        // CBackupObject: Constructor(s)                           
        //-------------------------------------------------------
        public CBackupObject(string p_Path, bool p_IsDir)
        {
            // Must be set before Path, because the Path setter calls PathExists, which picks
            // Directory.Exists or File.Exists from this flag.
            _IsDirectory = p_IsDir;
            this.Path = p_Path;
            // Created after Path is assigned; the setter's DoRefresh cannot reach a handler yet
            // because nothing can subscribe during construction.
            _ExcludeList = new List<string>();
        }
        //-------------------------------------------------------
        // CBackupObject: Cloning                               
        //-------------------------------------------------------
        public CBackupObject Clone()
        {
            // The constructor runs the Path setter, which recomputes _NonPresent from the disk.
            // The initializer then overwrites it with this object's flag, so the clone keeps the
            // original's present or absent state. The clone gets its own copy of the exclusion list,
            // so exclusions added or removed on either one leave the other alone. Refresh handlers
            // are not copied.
            return new CBackupObject(this.Path, this.IsDirectory)
            {
                _BackupPath = this._BackupPath,
                _ExcludeList = new List<string>(this._ExcludeList),
                _ClearDestination = this._ClearDestination,
                _CopyOnlyArchive = this._CopyOnlyArchive,
                _CopyOnlyExisting = this._CopyOnlyExisting,
                _CopyOnlyNew = this._CopyOnlyNew,
                _DeleteNonExistingS = this._DeleteNonExistingS,
                _DeleteNonExistingT = this._DeleteNonExistingT,
                _DeleteSource = this._DeleteSource,
                _IncludeSubdirectories = this._IncludeSubdirectories,
                _IsDirectory = this._IsDirectory,
                _NonPresent = this._NonPresent,
                _OverwriteIfLarger = this._OverwriteIfLarger,
                _OverwriteIfNewer = this._OverwriteIfNewer
            };
        }

        //-------------------------------------------------------
        // CBackupObject: Target path calculation methods        
        //-------------------------------------------------------
        public string GetTargetPath() { return GetTargetPath(""); }
        /// <summary>
        /// Returns the empty string when neither a per-entry nor a global root is set, so callers
        /// must treat "" as no target.
        /// </summary>
        public string GetTargetPath(string p_SubPath)
        {
            // An empty sub path means the entry's own path, which is what the parameterless
            // overload relies on.
            if (p_SubPath == "")
            {
                p_SubPath = _Path;
            }
            string localBackupPath;

            if (_BackupPath == "")
            {
                if (GlobalBackupPath == null || GlobalBackupPath == "")
                    return "";
                else
                {
                    // Colons are removed so a drive-qualified path can nest under the root; for
                    // example "C:\Data\a.txt" is appended as "C\Data\a.txt".
                    localBackupPath = Welmeren.Tools.toPath(GlobalBackupPath) + p_SubPath.Replace(":", "");
                    // Only a result that already exists on disk as a directory is passed through
                    // toPath a second time; a missing or file target is returned as built.
                    if (Directory.Exists(localBackupPath))
                        localBackupPath = Welmeren.Tools.toPath(localBackupPath);
                    return localBackupPath;
                }
            }
            else
            {
                if (_IsDirectory)
                {                    
                    // For directories the entry's own prefix is cut off so only the relative part
                    // is appended; Math.Min clamps the cut, so if toPath(_Path) is 10 characters
                    // and the sub path only 6, all 6 are removed instead of Remove throwing.
                    localBackupPath = Welmeren.Tools.toPath(_BackupPath) + p_SubPath.Remove(0, Math.Min(p_SubPath.Length, Welmeren.Tools.toPath(_Path).Length));
                }
                else
                {
                    // A file entry always lands directly in the backup root under its bare
                    // filename, whatever folders the source path has.
                    localBackupPath = Welmeren.Tools.toPath(_BackupPath) + Welmeren.Tools.FilenameOf(p_SubPath);
                }
                return localBackupPath;
            }
        }

        //-------------------------------------------------------
        // CBackupObject: Properties                           
        //-------------------------------------------------------
        public string Path
        {
            get
            {
                return _Path;
            }
            set
            {
                // Recomputes the presence snapshot on every assignment, so a path that appears on
                // disk later only counts as existing after Path is set again.
                if (!this.PathExists(value))
                    _NonPresent = true;
                else
                    _NonPresent = false;
                _Path = value;
                // Raised on every assignment, even when the new value equals the old one.
                this.DoRefresh();
            }
        }
        public string BackupPath
        {
            get
            {
                return _BackupPath;
            }
            set
            {
                // Unlike the other setters this neither raises Refresh nor checks the disk.
                _BackupPath = value;
            }
        }
        public bool Exists
        {
            get
            {
                // A path missing at assignment stays reported as absent; a path present at
                // assignment is checked against the disk again on each read, so it can turn false
                // if deleted.
                if (_NonPresent)
                    return false;
                else
                    return _IsDirectory && Directory.Exists(_Path) || !_IsDirectory && File.Exists(_Path);
            }
        }
        public bool IsDirectory
        {
            get
            {
                return _IsDirectory;
            }
            //No set method because IsDirectory is an immutable property
        }
        public bool IncludeSubdirectories
        {
            get
            {
                return _IncludeSubdirectories;
            }
            set
            {
                bool oldValue = this._IncludeSubdirectories;
                // On a file entry any value becomes false, so setting true there changes nothing
                // and raises no Refresh.
                if (this._IsDirectory) _IncludeSubdirectories = value;
                else _IncludeSubdirectories = false;
                if (this._IncludeSubdirectories != oldValue) this.DoRefresh();
            }
        }
        public bool OverwriteIfNewer
        {
            get
            {
                return _OverwriteIfNewer;
            }
            set
            {
                bool oldValue = _OverwriteIfNewer;
                _OverwriteIfNewer = value;
                // Turning this on switches off the options it conflicts with through their
                // setters, which raise their own Refresh if they change; the cascades only ever
                // set flags to false, and false never cascades, so the setters cannot recurse
                // endlessly.
                if (_OverwriteIfNewer)
                {
                    ClearDestination = false;
                    CopyOnlyNew = false;
                }
                // Refresh fires only on a real change, so repeating the current value is silent.
                if (oldValue != _OverwriteIfNewer) DoRefresh();
                
            }
        }
        public bool OverwriteIfLarger
        {
            get
            {
                return _OverwriteIfLarger;
            }
            set
            {
                bool oldValue = _OverwriteIfLarger;
                _OverwriteIfLarger = value;
                if (_OverwriteIfLarger)
                {
                    ClearDestination = false;
                    CopyOnlyNew = false;
                }
                if (oldValue != _OverwriteIfLarger) DoRefresh();                
            }
        }
        public bool CopyOnlyArchive
        {
            get
            {
                return _CopyOnlyArchive;
            }
            set
            {
                bool oldValue = _CopyOnlyArchive;
                _CopyOnlyArchive = value;
                if (oldValue != _CopyOnlyArchive) DoRefresh();                
            }
        }
        public bool CopyOnlyExisting
        {
            get
            {
                return _CopyOnlyExisting;
            }
            set
            {
                bool oldValue = _CopyOnlyExisting;
                _CopyOnlyExisting = value;
                // Copying only files that already exist in the target excludes both copying only
                // new files and clearing the destination.
                if (_CopyOnlyExisting)
            	{
            		CopyOnlyNew = false;
            	    ClearDestination = false;
            	}
                if (oldValue != _CopyOnlyExisting) DoRefresh();                
            }
        }
        public bool CopyOnlyNew
        {
            get
            {
                return _CopyOnlyNew;
            }
            set
            {
                bool oldValue = _CopyOnlyNew;
                // Directory-only option; for example on a file entry CopyOnlyNew = true stores
                // false and skips the cascade below.
                _CopyOnlyNew = (this._IsDirectory ? value : false);
                if (_CopyOnlyNew)
                {
            		OverwriteIfNewer = false;
                    OverwriteIfLarger = false;                    
            		CopyOnlyExisting = false;
            	    ClearDestination = false;
            	    DeleteNonExistingS = false;
                }
                if (oldValue != _CopyOnlyNew) DoRefresh();                
            }
        }
        public bool ClearDestination
        {
            get
            {
                return _ClearDestination;
            }
            set
            {
                bool oldValue = _ClearDestination;
                _ClearDestination = value;
                // Clearing the destination switches off every overwrite, copy-only and
                // delete-non-existing option, but leaves CopyOnlyArchive and DeleteSource alone.
                if (_ClearDestination)
            	{
            		OverwriteIfNewer = false;
                    OverwriteIfLarger = false;
            		CopyOnlyExisting = false;
            		CopyOnlyNew = false;
                    DeleteNonExistingS = false;
                    DeleteNonExistingT = false;                    
                }                
                if (oldValue != _ClearDestination) DoRefresh();                
            }
        }
        public bool DeleteSource
        {
            get
            {
                return _DeleteSource;
            }
            set
            {
                bool oldValue = _DeleteSource;
                _DeleteSource = value;
                // Deleting the source excludes both mirroring deletions, in either direction.
                if (_DeleteSource)
                {
                    DeleteNonExistingS = false;
                    DeleteNonExistingT = false;
                }
                if (oldValue != _DeleteSource) DoRefresh();
                
            }
        }
        public bool DeleteNonExistingS
        {
            get
            {
                return _DeleteNonExistingS;
            }
            set
            {
                bool oldValue = _DeleteNonExistingS;
                // Directory-only; when on it excludes CopyOnlyNew, ClearDestination, DeleteSource
                // and the opposite-direction DeleteNonExistingT.
                _DeleteNonExistingS = this._IsDirectory ? value : false;
                if (_DeleteNonExistingS)
                {
                    CopyOnlyNew = false;
                    ClearDestination = false;
                    DeleteSource = false;
                    DeleteNonExistingT = false;
                }
                if (oldValue != _DeleteNonExistingS) DoRefresh();
                
            }
        }
        public bool DeleteNonExistingT
        {
            get
            {
                return _DeleteNonExistingT;
            }
            set
            {
                bool oldValue = _DeleteNonExistingT;
                // Directory-only; when on it excludes ClearDestination, DeleteSource and
                // DeleteNonExistingS, so the two mirroring directions can never both be on.
                _DeleteNonExistingT = this._IsDirectory ? value : false;
                if (_DeleteNonExistingT)
                {
                    ClearDestination = false;
                    DeleteSource = false;
                    DeleteNonExistingS = false;
                }
                if (oldValue != _DeleteNonExistingT) DoRefresh();
                
            }
        }
        //-------------------------------------------------------
        // CBackupObject: Private methods                        
        //-------------------------------------------------------
        private bool PathExists(string p_Path)
        {
            // The kind of check depends on _IsDirectory, so a directory path on a file entry
            // counts as missing, and the other way round.
            if (this._IsDirectory) return Directory.Exists(p_Path);
            else return File.Exists(p_Path);
        }
        //-------------------------------------------------------
        // CBackupObject: Public methods                         
        //-------------------------------------------------------
        //Method for retrieving options
        public bool GetOptionState(EBackupObjectOptions p_Option)
        {
            switch (p_Option)
            {
                case EBackupObjectOptions.IsDirectory:
                    return this._IsDirectory;
                case EBackupObjectOptions.IncludeSubdirectories:
                    return this._IncludeSubdirectories;
                case EBackupObjectOptions.OverwriteIfNewer:
                    return this._OverwriteIfNewer;
                case EBackupObjectOptions.OverwriteIfLarger:
                    return this._OverwriteIfLarger;
                case EBackupObjectOptions.CopyonlyArchive:
                    return this._CopyOnlyArchive;
                case EBackupObjectOptions.CopyOnlyExisting:
                    return this._CopyOnlyExisting;
                case EBackupObjectOptions.CopyOnlyNew:
                    return this._CopyOnlyNew;
                case EBackupObjectOptions.ClearDestination:
                    return this._ClearDestination;
                case EBackupObjectOptions.DeleteSource:
                    return this._DeleteSource;
                case EBackupObjectOptions.DeleteNonExistingInSource:
                    return this._DeleteNonExistingS;
                case EBackupObjectOptions.DeleteNonExistingInTarget:
                    return this._DeleteNonExistingT;
                // Any option without a case here reads as off.
                default:
                    return false;
            }
        }
        /// <summary>
        /// Goes through the property setters so the conflict rules apply; IsDirectory has no case,
        /// so enabling it changes nothing and only raises Refresh.
        /// </summary>
        public void EnableOption(EBackupObjectOptions p_Option)
        {
            switch (p_Option)
            {
                case EBackupObjectOptions.IncludeSubdirectories:
                    this.IncludeSubdirectories = true;
                    break;
                case EBackupObjectOptions.OverwriteIfNewer:
                    this.OverwriteIfNewer = true;
                    break;
                case EBackupObjectOptions.OverwriteIfLarger:
                    this.OverwriteIfLarger = true;
                    break;
                case EBackupObjectOptions.CopyonlyArchive:
                    this.CopyOnlyArchive = true;
                    break;
                case EBackupObjectOptions.CopyOnlyExisting:
                    this.CopyOnlyExisting = true;
                    break;
                case EBackupObjectOptions.CopyOnlyNew:
                    this.CopyOnlyNew = true;
                    break;
                case EBackupObjectOptions.ClearDestination:
                    this.ClearDestination = true;
                    break;
                case EBackupObjectOptions.DeleteSource:
                    this.DeleteSource = true;
                    break;
                case EBackupObjectOptions.DeleteNonExistingInSource:
                    this.DeleteNonExistingS = true;
                    break;
                case EBackupObjectOptions.DeleteNonExistingInTarget:
                    this.DeleteNonExistingT = true;
                    break;
            }
            // Raised unconditionally after the switch, so handlers may run twice for one change,
            // or once when nothing changed at all.
            this.DoRefresh();
        }
        public void DisableOption(EBackupObjectOptions p_Option)
        {
            switch (p_Option)
            {
                case EBackupObjectOptions.IncludeSubdirectories:
                    this.IncludeSubdirectories = false;
                    break;
                case EBackupObjectOptions.OverwriteIfNewer:
                    this.OverwriteIfNewer = false;
                    break;
                case EBackupObjectOptions.OverwriteIfLarger:
                    this.OverwriteIfLarger = false;
                    break;
                case EBackupObjectOptions.CopyonlyArchive:
                    this.CopyOnlyArchive = false;
                    break;
                case EBackupObjectOptions.CopyOnlyExisting:
                    this.CopyOnlyExisting = false;
                    break;
                case EBackupObjectOptions.CopyOnlyNew:
                    this.CopyOnlyNew = false;
                    break;
                case EBackupObjectOptions.ClearDestination:
                    this.ClearDestination = false;
                    break;
                case EBackupObjectOptions.DeleteSource:
                    this.DeleteSource = false;
                    break;
                case EBackupObjectOptions.DeleteNonExistingInSource:
                    this.DeleteNonExistingS = false;
                    break;
                case EBackupObjectOptions.DeleteNonExistingInTarget:
                    this.DeleteNonExistingT = false;
                    break;
            }
            this.DoRefresh();
        }
        //-------------------------------------------------------
        // CBackupObject: Refresh event and exclusion list methods
        //-------------------------------------------------------
        //Refresh event
        public event RefreshEventHandler Refresh;
        //DoRefresh()
        public void DoRefresh()
        {
            // Handlers get the entry itself and run synchronously inside whichever setter or
            // method triggered them.
            if (Refresh != null) Refresh(this);

        }
        //AddExclusion
        public void AddExclusion(string p_Pattern)
        {
            // Normalized first so the duplicate check compares normalized forms; adding a pattern
            // already present is silently ignored.
            p_Pattern = Welmeren.Tools.toValidPathname(p_Pattern, true); 
            if (_ExcludeList.Contains(p_Pattern)) return;
            _ExcludeList.Add(p_Pattern);
        }
        //RemoveExclusion
        public void RemoveExclusion(string p_Pattern)
        {
            // Compared by exact string with the stored normalized entries, so the caller must pass
            // the pattern in its normalized form for it to be found.
            if (!_ExcludeList.Contains(p_Pattern)) return;
            _ExcludeList.Remove(p_Pattern);
        }
        //ExclusionListString
        public string ExclusionListString
        {
            get
            {
                string result = "";
                foreach (string Exclusion in _ExcludeList)
                {
                    // Every entry is followed by a separator, so ["*.tmp", "~*"] gives
                    // "*.tmp|~*|", and an empty list gives "".
                    result += Exclusion+"|";
                }
                return result;
            }
            set
            {
                // Empty pieces are dropped, so the trailing "|" from the getter round-trips;
                // entries go through AddExclusion and are normalized and de-duplicated again.
                string[] newExclusions = value.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                _ExcludeList.Clear();
                for (int i = 0; i < newExclusions.Length; i++)
                {
                    this.AddExclusion(newExclusions[i]);
                }
            }
        }
        //IsExcluded
        public bool IsExcluded(string p_Filename)
        {
            bool Result = false;
            foreach (string item in _ExcludeList)
            {
                // Wildcards become regex: "*.TMP" lowers and escapes to "\*\.tmp", then becomes
                // ".*\.tmp"; the regex is not anchored, so it matches anywhere in the name, for
                // example "a.tmp.bak".
                Regex _regex = new Regex(Regex.Escape(item.ToLower()).Replace("\\?", ".").Replace("\\*", ".*"));
                // Both sides are lowered, making the match case-insensitive; an empty list returns
                // false without touching p_Filename.
                Result = _regex.IsMatch(p_Filename.ToLower());
                if (Result) break;
            }
            return Result;
        }        
        //-------------------------------------------------------
        // CBackupObject: ToString method override               
        //-------------------------------------------------------
        public override string ToString()
        {
            // Returns the raw source path, which is what any list or text display of the entry
            // shows.
            return _Path;
        }
    }
}
