/*
 * Bridges typed callbacks to two untyped callback shapes. Each array adapter turns a receiver that
 * takes a typed array, a byte[] and an int into an ArrayReceiver that takes an IList. Each list
 * adapter turns a receiver that takes a List<T> and a byte[] into a ListReceiver. A caller hands a
 * typed receiver to a static Adapt, which stores it in a new adapter and returns a delegate bound
 * to that adapter's Invoke. When that delegate fires, Invoke casts the IList back to the element
 * type and forwards the other arguments unchanged. The element types are int, float, Vector2,
 * Vector3, Quaternion and Color.
 */
namespace CompilerGenerated
{
    using System;
    using UnityEngine;
    using Boo.Lang.Runtime;
    using System.Collections;
    using System.Collections.Generic;
    [Serializable()]
    internal sealed class IntArrayAdapter
    {
        
        /// <summary>
        /// Set once by the constructor and read on every Invoke; the delegate returned by Adapt
        /// keeps this adapter, and therefore the receiver, reachable.
        /// </summary>
        protected IntArrayReceiver IntTarget;
        
        /// <summary>
        /// Stores null without complaint; a null receiver only surfaces as a NullReferenceException
        /// when Invoke runs.
        /// </summary>
        public IntArrayAdapter(IntArrayReceiver from)
        {
            this.IntTarget = from;
        }
        
        /// <summary>
        /// arg0 must be an int[] at run time: a List&lt;int&gt; or any other IList throws
        /// InvalidCastException, while null is forwarded as null; arg1 and arg2 pass through
        /// unchanged.
        /// </summary>
        public void Invoke(System.Collections.IList arg0, byte[] arg1, int arg2)
        {
            this.IntTarget.Invoke(((int[]) (arg0)), arg1, arg2);
        }
        
        /// <summary>
        /// Each call creates a new adapter, so two Adapt calls on the same receiver give delegates
        /// that do not compare equal; keep the returned delegate if it must later be removed from
        /// an invocation list.
        /// </summary>
        public static ArrayReceiver Adapt(IntArrayReceiver from)
        {
            return new ArrayReceiver(new IntArrayAdapter(from).Invoke);
        }
    }
    [Serializable()]
    internal sealed class FloatArrayAdapter
    {
        
        protected FloatArrayReceiver FloatTarget;
        
        public FloatArrayAdapter(FloatArrayReceiver from)
        {
            this.FloatTarget = from;
        }
        
        /// <summary>
        /// Same shape as the int adapter, except that a float[] is required for the cast to
        /// succeed.
        /// </summary>
        public void Invoke(System.Collections.IList arg0, byte[] arg1, int arg2)
        {
            this.FloatTarget.Invoke(((float[]) (arg0)), arg1, arg2);
        }
        
        public static ArrayReceiver Adapt(FloatArrayReceiver from)
        {
            return new ArrayReceiver(new FloatArrayAdapter(from).Invoke);
        }
    }
    [Serializable()]
    internal sealed class Vector2ArrayAdapter
    {
        
        protected Vector2ArrayReceiver Vector2Target;
        
        public Vector2ArrayAdapter(Vector2ArrayReceiver from)
        {
            this.Vector2Target = from;
        }
        
        /// <summary>
        /// A Vector2[] is required; any other runtime type throws InvalidCastException.
        /// </summary>
        public void Invoke(System.Collections.IList arg0, byte[] arg1, int arg2)
        {
            this.Vector2Target.Invoke(((Vector2[]) (arg0)), arg1, arg2);
        }
        
        public static ArrayReceiver Adapt(Vector2ArrayReceiver from)
        {
            return new ArrayReceiver(new Vector2ArrayAdapter(from).Invoke);
        }
    }
    [Serializable()]
    internal sealed class Vector3ArrayAdapter
    {
        
        protected Vector3ArrayReceiver Vector3Target;
        
        public Vector3ArrayAdapter(Vector3ArrayReceiver from)
        {
            this.Vector3Target = from;
        }
        
        /// <summary>
        /// A Vector3[] is required; the byte[] and the int reach the receiver untouched.
        /// </summary>
        public void Invoke(System.Collections.IList arg0, byte[] arg1, int arg2)
        {
            this.Vector3Target.Invoke(((Vector3[]) (arg0)), arg1, arg2);
        }
        
        public static ArrayReceiver Adapt(Vector3ArrayReceiver from)
        {
            return new ArrayReceiver(new Vector3ArrayAdapter(from).Invoke);
        }
    }
    [Serializable()]
    internal sealed class QuaternionArrayAdapter
    {
        
        protected QuaternionArrayReceiver QuaternionTarget;
        
        public QuaternionArrayAdapter(QuaternionArrayReceiver from)
        {
            this.QuaternionTarget = from;
        }
        
        /// <summary>
        /// A Quaternion[] is required for the cast to succeed.
        /// </summary>
        public void Invoke(System.Collections.IList arg0, byte[] arg1, int arg2)
        {
            this.QuaternionTarget.Invoke(((Quaternion[]) (arg0)), arg1, arg2);
        }
        
        public static ArrayReceiver Adapt(QuaternionArrayReceiver from)
        {
            return new ArrayReceiver(new QuaternionArrayAdapter(from).Invoke);
        }
    }
    [Serializable()]
    internal sealed class ColorArrayAdapter
    {
        
        protected ColorArrayReceiver ColorTarget;
        
        public ColorArrayAdapter(ColorArrayReceiver from)
        {
            this.ColorTarget = from;
        }
        
        /// <summary>
        /// A Color[] is required for the cast to succeed.
        /// </summary>
        public void Invoke(System.Collections.IList arg0, byte[] arg1, int arg2)
        {
            this.ColorTarget.Invoke(((Color[]) (arg0)), arg1, arg2);
        }
        
        public static ArrayReceiver Adapt(ColorArrayReceiver from)
        {
            return new ArrayReceiver(new ColorArrayAdapter(from).Invoke);
        }
    }
    [Serializable()]
    internal sealed class IntListAdapter
    {
        
        protected IntListReceiver IntListTarget;
        
        public IntListAdapter(IntListReceiver from)
        {
            this.IntListTarget = from;
        }
        
        /// <summary>
        /// List adapters take no trailing int: the receiver gets only the cast list and the byte[].
        /// </summary>
        public void Invoke(System.Collections.IList arg0, byte[] arg1)
        {
            // Only a List<int> passes this cast; an int[], although it is also an IList, throws
            // InvalidCastException here.
            this.IntListTarget.Invoke(((List<int>) (arg0)), arg1);
        }
        
        public static ListReceiver Adapt(IntListReceiver from)
        {
            return new ListReceiver(new IntListAdapter(from).Invoke);
        }
    }
    [Serializable()]
    internal sealed class FloatListAdapter
    {
        
        protected FloatListReceiver FloatListTarget;
        
        public FloatListAdapter(FloatListReceiver from)
        {
            this.FloatListTarget = from;
        }
        
        public void Invoke(System.Collections.IList arg0, byte[] arg1)
        {
            // A List<float> is required; a float[] fails the cast.
            this.FloatListTarget.Invoke(((List<float>) (arg0)), arg1);
        }
        
        public static ListReceiver Adapt(FloatListReceiver from)
        {
            return new ListReceiver(new FloatListAdapter(from).Invoke);
        }
    }
    [Serializable()]
    internal sealed class Vector2ListAdapter
    {
        
        protected Vector2ListReceiver Vector2ListTarget;
        
        public Vector2ListAdapter(Vector2ListReceiver from)
        {
            this.Vector2ListTarget = from;
        }
        
        public void Invoke(System.Collections.IList arg0, byte[] arg1)
        {
            // A List<Vector2> is required for the cast to succeed.
            this.Vector2ListTarget.Invoke(((List<Vector2>) (arg0)), arg1);
        }
        
        public static ListReceiver Adapt(Vector2ListReceiver from)
        {
            return new ListReceiver(new Vector2ListAdapter(from).Invoke);
        }
    }
    [Serializable()]
    internal sealed class Vector3ListAdapter
    {
        
        protected Vector3ListReceiver Vector3ListTarget;
        
        public Vector3ListAdapter(Vector3ListReceiver from)
        {
            this.Vector3ListTarget = from;
        }
        
        public void Invoke(System.Collections.IList arg0, byte[] arg1)
        {
            // A List<Vector3> is required for the cast to succeed.
            this.Vector3ListTarget.Invoke(((List<Vector3>) (arg0)), arg1);
        }
        
        public static ListReceiver Adapt(Vector3ListReceiver from)
        {
            return new ListReceiver(new Vector3ListAdapter(from).Invoke);
        }
    }
    [Serializable()]
    internal sealed class QuaternionListAdapter
    {
        
        protected QuaternionListReceiver QuaternionListTarget;
        
        public QuaternionListAdapter(QuaternionListReceiver from)
        {
            this.QuaternionListTarget = from;
        }
        
        public void Invoke(System.Collections.IList arg0, byte[] arg1)
        {
            // A List<Quaternion> is required for the cast to succeed.
            this.QuaternionListTarget.Invoke(((List<Quaternion>) (arg0)), arg1);
        }
        
        public static ListReceiver Adapt(QuaternionListReceiver from)
        {
            return new ListReceiver(new QuaternionListAdapter(from).Invoke);
        }
    }
    [Serializable()]
    internal sealed class ColorListAdapter
    {
        
        protected ColorListReceiver ColorListTarget;
        
        public ColorListAdapter(ColorListReceiver from)
        {
            this.ColorListTarget = from;
        }
        
        public void Invoke(System.Collections.IList arg0, byte[] arg1)
        {
            // A List<Color> is required; a Color[] fails the cast.
            this.ColorListTarget.Invoke(((List<Color>) (arg0)), arg1);
        }
        
        /// <summary>
        /// Like every Adapt here, each call yields a new adapter and a distinct delegate.
        /// </summary>
        public static ListReceiver Adapt(ColorListReceiver from)
        {
            return new ListReceiver(new ColorListAdapter(from).Invoke);
        }
    }
}
