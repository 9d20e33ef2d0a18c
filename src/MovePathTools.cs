/*
 * Reads up to six point strings for a path id from a config table, pads them into a Catmull-Rom
 * control array with one extrapolated guard point at each end, and caches both the raw and the
 * padded points. getPathList fills both caches through readPath; getSourcePathList and the public
 * DrawPath only read the caches, so a path must be loaded first. getPathDirect samples the start
 * of the curve to classify its entry side and caches that result too.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using LanvoVex;

public class MovePathTools : ValbeRo.Singleton<MovePathTools>
{

    /// <summary>
    /// Padded control arrays, stored only when they hold points; ids with fewer than two raw points
    /// never land here and are reread on every call.
    /// </summary>
    Dictionary<uint, Vector3[]> _pathList = new Dictionary<uint, Vector3[]>();
    /// <summary>
    /// Raw parsed points, written by readPath on every read, even when the padded array comes out
    /// null.
    /// </summary>
    Dictionary<uint, Vector3[]> _sourceList = new Dictionary<uint, Vector3[]>();
    Dictionary<uint, MoveDirect> _pathDirect = new Dictionary<uint, MoveDirect>(); 

    public enum MoveDirect
    {
        Unkown            ,
        FromLeft          ,
        FromRight         ,
        FromUp            ,
        FromDown          ,
    }

    public Vector3[] getPathList(uint pathid) {
        if (_pathList.ContainsKey(pathid))
            return _pathList[pathid];

        Vector3[] path = readPath(pathid);
        if (path == null)
            return null;
        else if (path.Length == 0)
            return null;
        else
            _pathList[pathid] = path;
        
        return path;
    }

    public MoveDirect getPathDirect(uint pathid)
    {
        if (_pathDirect.ContainsKey(pathid)) return _pathDirect[pathid];
        Vector3[] temp = getPathList(pathid);
        if (SystemObjectEx.IsNullOrDestroyed(temp)) {
            return MoveDirect.Unkown;
        }
        if (temp.Length < 1) {
            return MoveDirect.Unkown;
        }
        // Interp at t=0 yields pts[1], the first raw point; at 0.1 it moves a tenth along the
        // whole curve, so the heading is the initial direction of travel.
        Vector3 start = Interp(temp, 0);
        Vector3 end = Interp(temp, 0.1f);
        Vector3 heading = end - start;
        float angle = GlobalTool.angle(Vector2.right, heading);

        // Angles above 270 or below 90 give FromLeft, those strictly between give FromRight, and
        // FromDown or FromUp need exactly 90 or 270.
        if (angle > 270) {
            _pathDirect[pathid] = MoveDirect.FromLeft;
        }
        else if (angle < 90) {
            _pathDirect[pathid] = MoveDirect.FromLeft;
        }
        else if (angle == 90) {
            _pathDirect[pathid] = MoveDirect.FromDown;
        }
        else if (angle < 270) {
            _pathDirect[pathid] = MoveDirect.FromRight;
        }
        else if (angle == 270) {
            _pathDirect[pathid] = MoveDirect.FromUp;
        }
        
        return _pathDirect[pathid];
    }

    public Vector3[] getSourcePathList(uint pathid) {
        if (_sourceList.ContainsKey(pathid))
            return _sourceList[pathid];
        else {
            // Loading the path also fills _sourceList as a side effect of readPath.
            getPathList(pathid);
            if (_sourceList.ContainsKey(pathid))
                return _sourceList[pathid];
            else
                return null;
        }
    }

    Vector3[] readPath(uint pathid) {
        tDictPath path = DictManager.instance.getConfigById<tDictPath>(tDictPath.ItemDefine.PathID, pathid);
        if (path == null)
            return null;

        List<Vector3> pointList = new List<Vector3>();

        if (!string.IsNullOrEmpty(path.Point1))
            pointList.Add(parseVec3(path.Point1));

        if (!string.IsNullOrEmpty(path.Point2))
            pointList.Add(parseVec3(path.Point2));

        if (!string.IsNullOrEmpty(path.Point3))
            pointList.Add(parseVec3(path.Point3));

        if (!string.IsNullOrEmpty(path.Point4))
            pointList.Add(parseVec3(path.Point4));

        if (!string.IsNullOrEmpty(path.Point5))
            pointList.Add(parseVec3(path.Point5));

        if (!string.IsNullOrEmpty(path.Point6))
            pointList.Add(parseVec3(path.Point6));

        _sourceList[pathid] = pointList.ToArray();

        return PathControlPointGenerator(pointList.ToArray());
    }

    Vector3 parseVec3(string str) {
        if (string.IsNullOrEmpty(str))
            return Vector3.zero;

        // "1.5;-2" becomes (1.5, -2, 0); three parts give all three axes.
        string[] strs = str.Split(';');
        if (strs.Length == 2)
            return new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), 0);
        else
            return new Vector3(float.Parse(strs[0], CultureInfo.InvariantCulture), float.Parse(strs[1], CultureInfo.InvariantCulture), float.Parse(strs[2], CultureInfo.InvariantCulture));
    }

    //计算and生成辅助路径
    Vector3[] PathControlPointGenerator(Vector3[] suppliedPath) {
        int offset = 2;
        Vector3[] pt = null;

        if (suppliedPath == null || suppliedPath.Length < 2)
            return null;

        //生成辅助路径
        //opath.Length==(2+suppliedPath.Length)
        Vector3[] opath = new Vector3[suppliedPath.Length + offset];
        // The raw points occupy indices 1..n, leaving slots 0 and n+1 for guard points.
        Array.Copy(suppliedPath, 0, opath, 1, suppliedPath.Length);

        //为辅助线头尾对位
        opath[0] = opath[1] + (opath[1] - opath[2]);
        opath[opath.Length - 1] = opath[opath.Length - 2] + (opath[opath.Length - 2] - opath[opath.Length - 3]);

        //首尾重合则形成loop。
        if (opath[1] == opath[opath.Length - 2]) {
            pt = new Vector3[opath.Length];
            Array.Copy(opath, pt, opath.Length);
            pt[0] = pt[pt.Length - 3];
            pt[pt.Length - 1] = pt[2];
            opath = new Vector3[pt.Length];
            Array.Copy(pt, opath, pt.Length);
        }
        return opath;
    }

    public void DrawPath(uint pathid)
    {
        if (!_pathList.ContainsKey(pathid))
            return;

        if (!_sourceList.ContainsKey(pathid))
            return;

        DrawPath(_pathList[pathid], _sourceList[pathid]);
    }

    void DrawPath(Vector3[] destPath, Vector3[] srcPath) {
        if (destPath == null)
            return;
        if (srcPath == null)
            return;
        int points;
        //图形加密
        Vector3 prevPt = Interp(destPath, 0);
        // Twenty segments per raw point: three raw points draw 60 lines from t=1/60 up to t=1.
        for (int i = 1; i <= srcPath.Length * 20; i++) {
            float param = i / (float)(srcPath.Length * 20);
            Vector3 currPt = Interp(destPath, param);
            Gizmos.DrawLine(currPt, prevPt);
            prevPt = currPt;
        }

        //点位
        points = srcPath.Length;
        for (int j = 0; j < points; j++) {
            // Spheres mark the raw points, not the guards.
            Gizmos.DrawSphere(srcPath[j], 0.2f);
        }
    }

    //three+-Catmull-Rom Algorithm
    public Vector3 Interp(Vector3[] pts, float t) {
        // Each section spans two neighbouring raw points; the clamp keeps t=1 in the last section
        // with u=1.
        int numSections = pts.Length - 3;
        int currPoint = Mathf.Min(Mathf.FloorToInt(t * (float)numSections), numSections - 1);
        // For five control points and t=0.75, numSections is 2, currPoint 1 and u 0.5, so
        // pts[1..4] are used.
        float u = t * (float)numSections - (float)currPoint;

        Vector3 a = pts[currPoint];
        Vector3 b = pts[currPoint + 1];
        Vector3 c = pts[currPoint + 2];
        Vector3 d = pts[currPoint + 3];

        // Uniform Catmull-Rom: u=0 returns b and u=1 returns c, so the curve passes through every
        // raw point.
        return .5f *
            ((-a + 3f * b - 3f * c + d) * (u * u * u)
            + (2f * a - 5f * b + 4f * c - d) * (u * u) + (-a + c) * u
            + 2f * b);
    }
}
