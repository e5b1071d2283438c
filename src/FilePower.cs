using System.Collections.Generic;
using System;
using System.IO;

namespace DiskRecovery
{
    /// <summary>
    /// This is a node in the recovered file tree. Num identifies the node, and ParentNum names the
    /// folder it belongs under. SetParent keeps Parent and the parent's Children in step.
    /// </summary>
    public class FileParameter
    {
        protected string _name;
        protected ulong _size;
        protected string _modifytime;
        protected FileParameter _parent; // Can be null if the file is the root file
        protected ushort _fileflag;
        protected ulong _parentnum;
        protected ulong _num;
        protected string _rootPartition;
        protected ushort _percent;
        protected int _index = 0;
        protected FileParameterList _children = new FileParameterList();

        internal FileParameter()
        {
        }
        
        /// <summary>
        /// clears the FileParameterList of children of this file parameter
        /// </summary>
        public void Clear()
        {
            // recursive
            _children.Clear();
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public ulong Size
        {
            get { return _size; }
            set { _size = value; }
        }
        public string Modifytime
        {
            get { return _modifytime; }
            set { _modifytime = value; }
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        public ushort FileFlag
        {
            get { return _fileflag; }
            set { _fileflag = value; }
        }
        public ulong ParentNum
        {
            get { return _parentnum; }
            set { _parentnum = value; }
        }
        public ulong Num
        {
            get { return _num; }
            set { _num = value; }
        }
        public bool UnknownParent
        {
            get;set;
        }
        public string RootPartition
        {
            // Nodes whose parent could not be found are grouped under one extra folder named by
            // MainForm.UnknownParent beneath the partition root.
            get { if (UnknownParent) { return _rootPartition + @"\" + MainForm.UnknownParent; } else { return _rootPartition; } }
            set { _rootPartition = value; }
        }
        public FileParameter Parent
        {
            get { return _parent; }
            set { SetParent(value); }
        }
        public FileParameterList Children
        {
            get { return _children; }
        }
        /// <summary>
        /// Walks up the parent chain, so the call depth equals the node's depth. For example, root
        /// "C:", folder "docs" and file "a.txt" give "C:\docs\a.txt".
        /// </summary>
        public string FullName
        {
            get
            {
                if (_parent == null) return RootPartition + @"\" + _name;
                else return _parent.FullName + @"\" + _name;
            }
        }
        /// <summary>
        /// Returns the containing directory with a trailing backslash; for "C:\docs\a.txt" this is
        /// "C:\docs\".
        /// </summary>
        public string FullDirectory
        {
            get
            {
                if (_parent == null) return RootPartition + @"\";
                else return _parent.FullName + @"\";
            }
        }
        /// <summary>
        /// Flags 0 and 1 mean file; every other value is treated as a folder, and only folders are
        /// accepted as parents.
        /// </summary>
        public bool IsFile
        {
            get { return _fileflag == 0 || _fileflag == 1; }
        }
        public EnumFileType FileType
        {
            get;set;
        }
        /// <summary>
        /// sets the parent FileParameter of this (checking the parent num)
        /// </summary>
        /// <param name="parent">the FileParameter which is to be set</param>
        internal void SetParent(FileParameter parent)
        {
            lock (this)
            {
                if (object.ReferenceEquals(_parent, parent)) return;

                if (parent != null && !(_parentnum == parent.Num))
                {
                    throw new Exception("Num is different");
                }
                if (parent != null && parent.IsFile)
                {
                    throw new Exception("Parent must be folder");
                }
                if (_parent != null)
                {
                    lock (_parent._children)
                    {
                        _parent._children.Remove(this);
                    }
                }
                _parent = parent;
                if (_parent != null)
                {
                    _parent._children.AddFileInfo(this);
                }
            }
        }
    }

    /// <summary>
    /// This is a List of nodes that locks on itself while adding, cloning and clearing. Nums are
    /// not checked for duplicates.
    /// </summary>
    public class FileParameterList : List<FileParameter>
    {
        /// <summary>
        /// creates a new FileInfo (does not add it to the FileParameterList) with the name, size, modifytime, fileflag, num, and parentnum, then sets the FileType of the FileInfo
        /// </summary>
        /// <param name="name">name of the FileInfo</param>
        /// <param name="size">size of the FileInfo</param>
        /// <param name="modifytime">modifytime of the FileInfo</param>
        /// <param name="fileflag">fileflag of the FileInfo</param>
        /// <param name="num">num of the FileInfo</param>
        /// <param name="parentnum">parentNum of the FileInfo</param>
        /// <returns></returns>
        public FileParameter CreateNewFileInfo(string name, ulong size, string modifytime, ushort fileflag, ulong num, ulong parentnum)
        {
            lock (this)
            {
                FileParameter fileInfo = new FileParameter();
                fileInfo.Name = name;
                fileInfo.Size = size;
                fileInfo.Modifytime = modifytime;
                fileInfo.FileFlag = fileflag;
                fileInfo.Num = num;
                fileInfo.ParentNum = parentnum;
                fileInfo.FileType = FileTypeClass.GetFileType(name);

                return fileInfo;
            }
        }

        /// <summary>
        /// adds a FileInfo with the name, size, modifytime, fileflag, num, and parentnum, then sets the FileType of the FileInfo
        /// </summary>
        /// <param name="name">name of the FileInfo</param>
        /// <param name="size">size of the FileInfo</param>
        /// <param name="modifytime">modifytime of the FileInfo</param>
        /// <param name="fileflag">fileflag of the FileInfo</param>
        /// <param name="num">num of the FileInfo</param>
        /// <param name="parentnum">parentNum of the FileInfo</param>
        /// <returns></returns>
        private FileParameter AddNewFileInfo(string name, ulong size, string modifytime, ushort fileflag, ulong num, ulong parentnum)
        {
            FileParameter fileInfo = new FileParameter();
            this.Add(fileInfo);
            fileInfo.Name = name;
            fileInfo.Size = size;
            fileInfo.Modifytime = modifytime;
            fileInfo.FileFlag = fileflag;
            fileInfo.Num = num;
            fileInfo.ParentNum = parentnum;
            fileInfo.FileType = FileTypeClass.GetFileType(name);
            return fileInfo;
        }


        /// <summary>
        /// adds a FileInfo with the name, size, modifytime, fileflag, num, and parentnum, then sets the FileType of the FileInfo
        /// </summary>
        /// <param name="name">name of the FileInfo</param>
        /// <param name="size">size of the FileInfo</param>
        /// <param name="modifytime">modifytime of the FileInfo</param>
        /// <param name="fileflag">fileflag of the FileInfo</param>
        /// <param name="num">num of the FileInfo</param>
        /// <param name="parentnum">parentNum of the FileInfo</param>
        /// <returns></returns>
        public FileParameter AddFileInfo(string name, ulong size, string modifytime, ushort fileflag, ulong num, ulong parentnum)
        {
            lock (this)
            {
                return AddNewFileInfo(name, size, modifytime, fileflag, num, parentnum);
            }
        }

        /// <summary>
        /// adds a FileInfo 
        /// </summary>
        /// <param name="fileInfo">FileInfo to add</param>
        /// <returns></returns>
        public FileParameter AddFileInfo(FileParameter fileInfo)
        {
            // The node is appended as given, with no duplicate check and no change to its Parent
            // link.
            lock (this)
            {
                this.Add(fileInfo);
                return fileInfo;
            }
        }

        /// <summary>
        /// finds FileInfo based off of Num
        /// </summary>
        /// <param name="num">Num of the FileInfo</param>
        /// <returns></returns>
        public FileParameter FindFileInfo(ulong num)
        {
            // Returns the first node with a matching Num, or null when there is none. Only this
            // level is searched, not the children.
            foreach (FileParameter fileInfo in this)
            {
                if (fileInfo.Num == num)
                {
                    return fileInfo;
                }
            }
            return null;
        }



        /// <summary>
        /// clones the FileInfoList as a new (and separate) FileInfoList (from a specified start), then sets start to the count
        /// </summary>
        /// <param name="start">the starting index of which the list should be cloned</param>
        /// <returns></returns>
        public FileParameterList Clone(ref int start)
        {
            lock (this)
            {
                FileParameterList fileInfoList = new FileParameterList();
                for (int i = start; i < this.Count; i++)
                {
                    fileInfoList.Add(this[i]);
                }
                start = this.Count;
                return fileInfoList;
            }
        }

        /// <summary>
        /// clones the FileInfoList as a new (and seperate) FileInfoList
        /// </summary>
        /// <returns></returns>
        public FileParameterList Clone()
        {
            // The new list holds the same node objects, so changes to a node show in both lists.
            lock (this)
            {
                FileParameterList fileInfoList = new FileParameterList();
                for (int i = 0; i < this.Count; i++)
                {
                    fileInfoList.Add(this[i]);
                }
                return fileInfoList;
            }
        }

        /// <summary>
        /// clears all children of the FileInfoList, then clears the list
        /// </summary>
        public new void Clear()
        {
            lock (this)
            {
                for (int i = this.Count - 1; i >= 0; i--)// recursive remove
                {
                    this[i].Clear();
                }
                base.Clear();
            }
        }
    }
}
