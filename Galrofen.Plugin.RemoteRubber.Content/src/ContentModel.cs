/*
 * Holds one content record as eleven read-write properties, each a get/set pair over its own
 * private field with no validation, conversion or change notification, so any value, null strings
 * included, is stored as given and read back unchanged.
 */
using System;

namespace Galrofen.Plugin.RemoteRubber.Content
{
    public class ContentModel
    {
        private string _Content;

        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        /// <summary>
        /// Stays DateTime.MinValue until assigned, since nothing here sets a default.
        /// </summary>
        private DateTime _GetDate;

        public DateTime GetDate
        {
            get { return _GetDate; }
            set { _GetDate = value; }
        }
        private string _GetObjectName;

        public string GetObjectName
        {
            get { return _GetObjectName; }
            set { _GetObjectName = value; }
        }
        private string _GetUrl;

        public string GetUrl
        {
            get { return _GetUrl; }
            set { _GetUrl = value; }
        }
        private int _id;

        /// <summary>
        /// Nothing links id, OrderID and ParentID; each int starts at zero and accepts any value,
        /// negatives included.
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        private bool _IsPost;

        public bool IsPost
        {
            get { return _IsPost; }
            set { _IsPost = value; }
        }
        private int _OrderID;

        public int OrderID
        {
            get { return _OrderID; }
            set { _OrderID = value; }
        }
        private int _ParentID;

        public int ParentID
        {
            get { return _ParentID; }
            set { _ParentID = value; }
        }
        /// <summary>
        /// SaveForumID and SaveForumName are separate fields, so updating one leaves the other as
        /// it was.
        /// </summary>
        private int _SaveForumID;

        public int SaveForumID
        {
            get { return _SaveForumID; }
            set { _SaveForumID = value; }
        }
        private string _SaveForumName;

        public string SaveForumName
        {
            get { return _SaveForumName; }
            set { _SaveForumName = value; }
        }
        private string _Title;

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
    }

}
