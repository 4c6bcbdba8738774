/*
 * Model classes that parse() fills from the JSON columns, plus helpers that read their members by
 * name through reflection. Author, DbCategory and Publish inherit the name lookup from
 * PropertyValue, while Dissertation exposes its school list through getMember. JsonDataClass wraps
 * one parsed column object. It reads either a named property or, for the list-based columns, a
 * property of the n-th element.
 */
using Guodao;
using migrater.component.DataBaseConnection.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace migrater.model.JsonData
{
    /// <summary>
    /// One entry of author_json. getValue reads a single entry by index or joins one property
    /// across all entries.
    /// </summary>
    public class Author:PropertyValue
    {
        public string author { get; set; }

        public string email { get; set; }

        public string organ { get; set; }

        public string organ_name { get; set; }

        public string organ_id { get; set; }
    }

    /// <summary>
    /// One entry of db_json, read the same way as Author.
    /// </summary>
    public class DbCategory: PropertyValue
    {
        public string db_name { get; set; }

        public string category { get; set; }
    }

    /// <summary>
    /// Not a PropertyValue, so values are reached through its school list rather than through the
    /// object itself.
    /// </summary>
    public class Dissertation
    {

        public string xk_cn { get; set; }

        public string xk_en { get; set; }

        public string degree { get; set; }

        public string tutor { get; set; }

        public string major { get; set; }

        /// <summary>
        /// A public field, not a property, so the GetProperties lookups cannot find it. getMember
        /// is the way in.
        /// </summary>
        public List<School> school = new List<School>();

        /// <summary>
        /// Returns a new list holding the same School objects, typed as object. Any name other than
        /// "school" returns null, which getValue treats as no value.
        /// </summary>
        public List<object> getMember(string name)
        {
            if (name == "school")
            {
                return school.Map<School, object>(s => s).ToList();
            }
            return null;
        }
            
    }
    /// <summary>
    /// Evaluation, Fulltext, Process, Series and Source do not derive from PropertyValue. Their
    /// members are read only through JsonDataClass.getPropertyValue.
    /// </summary>
    public class Evaluation
    {
        public int encrypted { get; set; }

        public int mirror_quality { get; set; }

        public int need_repair { get; set; }

        public int is_img { get; set; }
    }

    public class Fulltext
    {
        
        public string reference { get; set; }

        public string full_content { get; set; }

        public string short_full_content { get; set; }

        public string half_full_content { get; set; }
    }

    public class JsonDataClass
    {
        public bool isArray { get; set; }
        private object jsonData = null;

        public JsonDataClass(object json)
        {
            this.jsonData = json;
            
        }

        /// <summary>
        /// Matches public property names exactly, with case. Fields are not searched, and a null
        /// wrapped object or no match gives null.
        /// </summary>
        public object getPropertyValue(string name)
        {
            if (jsonData == null)
            {
                return null;
            }
            foreach (PropertyInfo property in jsonData.GetType().GetProperties())
            {
                if (property.Name == name)
                {
                    return property.GetValue(jsonData, null);
                }
            }
            return null;


        }

        


        /// <summary>
        /// n must be zero or more; an n past the end of the list gives null. Only author_json,
        /// db_json and dissertation_json are handled, and any other parentName returns null.
        /// </summary>
        public object getValue(int n, string parentName, string subName, int lastPos = -1, string lastName = "")
        {
            object r = null;
                switch (parentName)
                {

                    case "author_json":
                        // The wrapped object must be the List<Author> parsed for this column, or
                        // the cast throws InvalidCastException.
                        List<Author> arr = (List<Author>)jsonData;
                        if (n < arr.Count)
                        {
                            r = arr[n].GetPropertyValue(subName);
                        }
                        break;
                    case "db_json":
                        List<DbCategory> db = (List<DbCategory>)jsonData;
                        if (n < db.Count)
                        {
                            r = db[n].GetPropertyValue(subName);
                        }
                        break;
                    case "dissertation_json":
                        Dissertation dis = (Dissertation)jsonData;
                        // subName selects the member list, and only "school" yields one. lastName
                        // is the property read from its n-th entry.
                        List<object> disList = dis.getMember(subName);
                        if (disList != null)
                        {
                            if (n < disList.Count)
                            {
                                School school = (School)disList[n];
                                r = school.GetPropertyValue(lastName);
                            }
                        }
                        break;
                }
            
           

            return r;
        }
    }

    /// <summary>
    /// Reads a public property of the wrapped object o by exact name. o must be set before
    /// GetPropertyValue is called.
    /// </summary>
    public class JsonDataValue
    {
        public object o { get; set; }

        public object GetPropertyValue(string name)
        {
            foreach (PropertyInfo property in o.GetType().GetProperties())
            {
                if (property.Name == name)
                {
                    return property.GetValue(o, null);
                }
            }
            return null;
        }
    }
    

    
    public class Process
    {
        public string cb_user { get; set; }

        public DateTime cb_time { get; set; }

        public int cb_status { get; set; }

        public string cb_comment { get; set; }

        public string zr_user { get; set; }

        public DateTime zr_time { get; set; }

        public int zr_status { get; set; }

        public string zr_comment { get; set; }

        public string zj_user { get; set; }

        public DateTime zj_time { get; set; }

        public int zj_status { get; set; }

        public string zj_comment { get; set; }

        public string from_tool { get; set; }

        public string group_code { get; set; }
    }

    /// <summary>
    /// Derives from PropertyValue, so it can be read by name through either lookup.
    /// </summary>
    public class Publish: PropertyValue
    {


        public string publisher_name { get; set; }

        public string publisher_id { get; set; }

        public string publish_time { get; set; }

        public int year { get; set; }

        public int month { get; set; }

        public string identifier { get; set; }
    }

    public class Series
    {
        public string series_name { get; set; }

        public string series_id { get; set; }

        public string special_no { get; set; }

        public string vol { get; set; }

        public string issue { get; set; }

        public string sponsor { get; set; }

        public string meeting_name { get; set; }

        public string meeting_id { get; set; }
    }

    public class Source
    {
        public string source { get; set; }

        public string source_md5 { get; set; }

        public string ref_page { get; set; }

        public string ref_domain { get; set; }

        public string organization { get; set; }

        public string file_name { get; set; }

        public string file_type { get; set; }

        public string local_path { get; set; }

        public string file_md5 { get; set; }

        public string remote_path { get; set; }

        public string urlforpublish { get; set; }

        public string file_origin_name { get; set; }

    }
}
