/*
 * Generic saving and loading of a list of T at a path string: Load returns a List<T> for the path,
 * and Save writes the given list there.
 */
using UnityEngine;
using System.Collections.Generic;

public interface ISaveLoad<T>
{
   List<T> Load(string path);
   void Save(string path, List<T> list);
}
