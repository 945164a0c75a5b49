/*
 * Presents a native vector of residual records as a managed list. Count, capacity, the indexer,
 * copying, ranges, insertion, removal and reversal all forward to native entry points through the
 * stored handle, each followed by a pending-exception check. Elements cross the boundary as
 * residual wrappers. Reads through the indexer or the enumerator give wrappers that do not own
 * their native object, while CopyTo gives owning ones. Add, Insert and the indexer setter pass an
 * element's handle to native code. The nested enumerator detects changes by comparing the live
 * Count with the count it recorded when it was created.
 */
namespace Brimeto.SOLVOFEN.SurveyCalculation.Core
{
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

internal class ReducedMeasurementResidualVector : IDisposable, IEnumerable<ReducedMeasurementResidualProxy>
 {
  /// <summary>
  /// Native vector pointer; HandleRef keeps this wrapper reachable during each native call, and the
  /// pointer is zeroed once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native vector. Every public constructor, GetRange and
  /// Repeat set it to true.
  /// </summary>
  protected bool swigCMemOwn;

  internal ReducedMeasurementResidualVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null vector maps to a zero handle; the copy constructor, AddRange, InsertRange and SetRange
  /// pass their argument through this.
  /// </summary>
  internal static HandleRef getCPtr(ReducedMeasurementResidualVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees an owned native vector when the caller never disposed it.
  /// </summary>
  ~ReducedMeasurementResidualVector() {
    Dispose();
  }

  /// <summary>
  /// Clearing ownership before the delete and zeroing the handle afterwards make a repeated call,
  /// or the finalizer after it, do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_ReducedMeasurementResidualVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Starts from an empty owning vector and calls Add for each element. An element that is not a
  /// residual wrapper makes the foreach cast throw InvalidCastException partway through, with the
  /// earlier elements already added.
  /// </summary>
  public ReducedMeasurementResidualVector(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ReducedMeasurementResidualProxy element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Reports false because elements can be added and removed.
  /// </summary>
  public bool IsFixedSize {
    get {
      return false;
    }
  }

  /// <summary>
  /// Reports false because the indexer setter and the insertion and removal methods all write to
  /// the vector.
  /// </summary>
  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// The getter returns a non-owning wrapper from getitem, so disposing it leaves the element in
  /// the vector. The setter passes the value's handle to the native setitem.
  /// </summary>
  public ReducedMeasurementResidualProxy this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Shrinking below the element count is rejected. With 5 elements, setting 3 throws and setting
  /// 10 calls reserve(10). A negative value is always less than the size, so it always throws.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>
  /// The native unsigned size is cast to int.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }
 
  /// <summary>
  /// Reports false because the collection does no synchronization of its own.
  /// </summary>
  public bool IsSynchronized {
    get {
      return false;
    }
  }

  /// <summary>
  /// Copies every element into the array, starting at array position 0.
  /// </summary>
  public void CopyTo(ReducedMeasurementResidualProxy[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Copies every element, starting at arrayIndex in the array.
  /// </summary>
  public void CopyTo(ReducedMeasurementResidualProxy[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Checks all arguments before copying anything. For example, with Count 4, index 1 and count 3,
  /// the sum 4 is allowed, but count 4 gives 5, which is more than 4, and throws. Zero count copies
  /// nothing.
  /// </summary>
  public void CopyTo(int index, ReducedMeasurementResidualProxy[] array, int arrayIndex, int count) {
    if (array == null)
      throw new ArgumentNullException("array");
    if (index < 0)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Each array slot receives an owning wrapper from getitemcopy, so whoever holds the array is
    // responsible for disposing those elements.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// The interface versions and the public GetEnumerator all return the same enumerator type. The
  /// public one lets foreach over this class use it directly.
  /// </summary>
  System.Collections.Generic.IEnumerator<ReducedMeasurementResidualProxy> System.Collections.Generic.IEnumerable<ReducedMeasurementResidualProxy>.GetEnumerator() {
    return new ReducedMeasurementResidualVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ReducedMeasurementResidualVectorEnumerator(this);
  }

  public ReducedMeasurementResidualVectorEnumerator GetEnumerator() {
    return new ReducedMeasurementResidualVectorEnumerator(this);
  }

  /// <summary>
  /// Walks the vector by index through its indexer, and stops once the vector's Count no longer
  /// matches the count taken at creation.
  /// </summary>
  public sealed class ReducedMeasurementResidualVectorEnumerator : System.Collections.IEnumerator,
System.Collections.Generic.IEnumerator<ReducedMeasurementResidualProxy>
    {
      /// <summary>
      /// The vector being walked; the enumerator neither owns it nor disposes it.
      /// </summary>
      private ReducedMeasurementResidualVector collectionRef;
      /// <summary>
      /// -1 before the first MoveNext, and again after Reset or Dispose.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Null before the first move, after a failed move and after Reset or Dispose. Current
      /// reports null as a modified collection.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured at creation; MoveNext and Reset compare it with the live Count.
      /// </summary>
      private int currentSize;

      public ReducedMeasurementResidualVectorEnumerator(ReducedMeasurementResidualVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public ReducedMeasurementResidualProxy Current {
        // The checks run in this order: not started, then past the end, then no current object.
        // For example, when Count changes and MoveNext fails, the index stays in range but
        // currentObject is null, so the third message is thrown.
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ReducedMeasurementResidualProxy)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// A move needs both a next index and an unchanged Count. With currentSize 3, the move after
      /// index 2 fails on the index, and if an Add has made Count 4, the very next move fails. Each
      /// successful move fetches the element through the indexer, so Current is a non-owning
      /// wrapper.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Resets the position before checking Count, so even when this throws, the enumerator is
      /// back before the first element. currentSize is not refreshed, so a changed vector keeps
      /// failing.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Clears only the position; the vector itself stays undisposed.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// Changes Count, so an open enumerator fails its next MoveNext.
  /// </summary>
  public void Clear() {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_Clear(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the handle of x; like Insert and RemoveAt, this changes Count and stops any open
  /// enumerator.
  /// </summary>
  public void Add(ReducedMeasurementResidualProxy x) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_Add(swigCPtr, ReducedMeasurementResidualProxy.getCPtr(x));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Private unsigned size and capacity back the Count and Capacity properties, which cast them to
  /// int.
  /// </summary>
  private uint size() {
    uint ret = BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_size(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_capacity(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called only from the Capacity setter, after the check against the current size.
  /// </summary>
  private void reserve(uint n) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_reserve(swigCPtr, n);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each public constructor creates an owning wrapper: an empty vector, one copied from other's
  /// handle, or one built with the given capacity.
  /// </summary>
  public ReducedMeasurementResidualVector() : this(BrimetoSurveyCalculationPINVOKE.new_ReducedMeasurementResidualVector__SWIG_0(), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public ReducedMeasurementResidualVector(ReducedMeasurementResidualVector other) : this(BrimetoSurveyCalculationPINVOKE.new_ReducedMeasurementResidualVector__SWIG_1(ReducedMeasurementResidualVector.getCPtr(other)), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public ReducedMeasurementResidualVector(int capacity) : this(BrimetoSurveyCalculationPINVOKE.new_ReducedMeasurementResidualVector__SWIG_2(capacity), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper owns its native object and deletes it on Dispose; only CopyTo uses this.
  /// </summary>
  private ReducedMeasurementResidualProxy getitemcopy(int index) {
    ReducedMeasurementResidualProxy ret = new ReducedMeasurementResidualProxy(BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_getitemcopy(swigCPtr, index), true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper is built with ownership false, so disposing it never deletes the native object it
  /// refers to.
  /// </summary>
  private ReducedMeasurementResidualProxy getitem(int index) {
    ReducedMeasurementResidualProxy ret = new ReducedMeasurementResidualProxy(BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_getitem(swigCPtr, index), false);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ReducedMeasurementResidualProxy val) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_setitem(swigCPtr, index, ReducedMeasurementResidualProxy.getCPtr(val));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hands the other vector's handle to native code; a null argument becomes a zero handle.
  /// </summary>
  public void AddRange(ReducedMeasurementResidualVector values) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_AddRange(swigCPtr, ReducedMeasurementResidualVector.getCPtr(values));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when native code gives back a zero pointer. Otherwise the new vector belongs to
  /// the returned wrapper and is freed by its Dispose or finalizer, even if the pending check after
  /// it throws.
  /// </summary>
  public ReducedMeasurementResidualVector GetRange(int index, int count) {
    IntPtr cPtr = BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_GetRange(swigCPtr, index, count);
    ReducedMeasurementResidualVector ret = (cPtr == IntPtr.Zero) ? null : new ReducedMeasurementResidualVector(cPtr, true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ReducedMeasurementResidualProxy x) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_Insert(swigCPtr, index, ReducedMeasurementResidualProxy.getCPtr(x));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, ReducedMeasurementResidualVector values) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_InsertRange(swigCPtr, index, ReducedMeasurementResidualVector.getCPtr(values));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_RemoveAt(swigCPtr, index);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_RemoveRange(swigCPtr, index, count);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it uses no instance handle. It builds a new owning vector from value's handle, or
  /// returns null for a zero pointer.
  /// </summary>
  public static ReducedMeasurementResidualVector Repeat(ReducedMeasurementResidualProxy value, int count) {
    IntPtr cPtr = BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_Repeat(ReducedMeasurementResidualProxy.getCPtr(value), count);
    ReducedMeasurementResidualVector ret = (cPtr == IntPtr.Zero) ? null : new ReducedMeasurementResidualVector(cPtr, true);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Leaves Count unchanged, so an open enumerator keeps going but reads elements in the new order.
  /// </summary>
  public void Reverse() {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_Reverse__SWIG_0(swigCPtr);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes the values starting at index through native code; any range error surfaces through the
  /// pending check.
  /// </summary>
  public void SetRange(int index, ReducedMeasurementResidualVector values) {
    BrimetoSurveyCalculationPINVOKE.ReducedMeasurementResidualVector_SetRange(swigCPtr, index, ReducedMeasurementResidualVector.getCPtr(values));
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
