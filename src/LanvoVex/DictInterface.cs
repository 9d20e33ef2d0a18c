/*
 * Contracts for loading and querying configuration records. Each record type implements IDictBase,
 * so it can be created with new() and filled by init from LitJson data. The list interfaces build
 * or clear cached collections, some per enum key. IDictManager returns lists or single records by
 * key, parameters or numeric id.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace LanvoVex
{
    public interface IDictBase
    {  
        void init(JsonData data);
        List<int> parseIntList(string str, char split = ';');
    }


    public interface IDictListBase
    {
        bool initList();
        void clear();
    }

    public interface IDictDictBase
    {
        bool initList(Enum key);
        void clear();
    }

    public interface IDictDictListBase
    {
        bool initList(Enum key);
        void clear();
    }

    public interface IDictManager
    {
        /// <summary>
        /// The class and new() constraints let an implementation create and fill instances of T
        /// itself.
        /// </summary>
        List<T> getDictList<T>() where T : class, IDictBase, new();
        void realeaseDict<T>() where T : class, IDictBase, new();
        T getConfig<T>(Enum key, object param) where T : class, IDictBase, new();
        T[] getConfigs<T>(Enum key, object param) where T : class, IDictBase, new();
        T getConfig<T>(DictMultParams paramList) where T : class, IDictBase, new();
        T getConfigById<T>(Enum key, uint id) where T : class, IDictBase, new();
        T[] getConfigs<T>(DictMultParams paramList) where T : class, IDictBase, new();
        T[] getConfigsById<T>(Enum key, uint id) where T : class, IDictBase, new();
    }
}
