/*
 * Joins path segments so each join has exactly one separator, and creates directories along with
 * any missing parents. Roots starting with "http" (any case) are joined with '/'. Other paths are
 * joined with '\' and then normalised to the platform's separator character.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;


public static class PathTool
{
    public static string Combine(params string[] paths)
    {
        bool isHttp = false;
        StringBuilder retVal = null;
        string split = null;
        string root = null;
        string next = null;
        bool endSplit = false;
        bool startSplit = false;
        int i;
        string path = null;
        if(paths.Length == 0)
        {
            // At least one segment is required.
            throw new ArgumentException("please input path");
        }   
        retVal = new StringBuilder();
        split = @"\";
        
        root = paths[0];
        // Case-insensitive, so "https" roots count as HTTP too.
        if(root.StartsWith("HTTP", StringComparison.OrdinalIgnoreCase))
        {
            isHttp = true;
            split = "/";
        }
        retVal.Append(root);
        next = root;
        
        for(i=1;i<paths.Length;i++)
        {
            path = paths[i];
            // "next" is the previous segment as appended, after any adjustment.
            endSplit = isSplitEnd(next);
            startSplit = isSplitStart(path);

            // If both sides have a separator, one is dropped: ("a/", "/b") gives "a/b".
            if(endSplit && startSplit)
            {
                path = path.Substring(1);
            }
            else if(!endSplit && !startSplit)
            {
                // If neither side has one, a separator is inserted: ("a", "b") gives "a\b", later
                // normalised.
                path = split + path;
            }

            retVal.Append(path);
            next = path;
        }

        if(!isHttp)
        {
            // Both slash styles are mapped to the platform separator, but only for non-HTTP
            // results.
            retVal = retVal.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            retVal = retVal.Replace('/', System.IO.Path.DirectorySeparatorChar);
        }
        return retVal.ToString();
    }
    
    /// <summary>
    /// 是否开头为路径分割线
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool isSplitStart(string str)
    {
        // Null or empty segments report no separator, so an empty segment still gets a separator
        // added before it.
        if(StringTools.IsNullOrEmpty(str))
        {
            return false;
        }
        return (str.StartsWith("/") || str.StartsWith(@"\"));
    }
    /// <summary>
    /// 是否以分割符结束
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool isSplitEnd(string str)
    {
        if(StringTools.IsNullOrEmpty(str))
        {
            return false;
        }
        return (str.EndsWith("/") || str.EndsWith(@"\"));
    }

    /// <summary>
    /// 创建目录
    /// </summary>
    /// <param name="path">目录</param>
    public static void CreateDir(string path)
    {
        if (StringTools.IsNullOrEmpty(path))
        {
            return;
        }

        if (Directory.Exists(path))
        {
            return;
        }

        // Only the platform separator is searched, so a path without one returns without creating
        // anything.
        int index = path.LastIndexOf(Path.DirectorySeparatorChar);
        if (index < 0)
        {
            return;
        }

        string parent = path.Substring(0, index);
        if (!Directory.Exists(parent))
        {
            // Recursion creates ancestors from the top down before this directory.
            CreateDir(parent);
        }

        Debug.Log("Create Direct:" + path);
        Directory.CreateDirectory(path);
    }
}
