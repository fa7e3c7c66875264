/*
 * Declares delegate types for callbacks that take a collection and a byte array. The array forms
 * also take an int index, and the list forms take none. ArrayReceiver and ListReceiver work on an
 * untyped IList, while the rest fix the element type to int, float, Vector2, Vector3, Quaternion
 * or Color.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// The receivers that src/CompilerGenerated/CompilerGenerated.cs adapts (from the array-prefs script that ArrayType is from).
public delegate void ArrayReceiver(IList list, byte[] bytes, int i);

public delegate void ListReceiver(IList list, byte[] bytes);

public delegate void IntArrayReceiver(int[] array, byte[] bytes, int i);

public delegate void FloatArrayReceiver(float[] array, byte[] bytes, int i);

public delegate void Vector2ArrayReceiver(Vector2[] array, byte[] bytes, int i);

public delegate void Vector3ArrayReceiver(Vector3[] array, byte[] bytes, int i);

public delegate void QuaternionArrayReceiver(Quaternion[] array, byte[] bytes, int i);

public delegate void ColorArrayReceiver(Color[] array, byte[] bytes, int i);

public delegate void IntListReceiver(List<int> list, byte[] bytes);

public delegate void FloatListReceiver(List<float> list, byte[] bytes);

public delegate void Vector2ListReceiver(List<Vector2> list, byte[] bytes);

public delegate void Vector3ListReceiver(List<Vector3> list, byte[] bytes);

public delegate void QuaternionListReceiver(List<Quaternion> list, byte[] bytes);

public delegate void ColorListReceiver(List<Color> list, byte[] bytes);
