/*
 * Wraps native survey-calculation objects as managed classes: a residuals record, a growable
 * vector of such records, and a spherical coordinate. Every member forwards through a P/Invoke
 * entry point on BrimetoSurveyCalculationPINVOKE. Each wrapper holds a HandleRef to its native
 * object plus an ownership flag, and only an owning wrapper deletes that object, at most once,
 * from Dispose or the finalizer. After each native call the code checks SWIGPendingException and
 * rethrows any error the native side recorded, so a failed call becomes a managed exception before
 * its result is used. ResidualsVector adds .NET list conventions over native vector operations.
 * Its indexer hands out non-owning element wrappers, while CopyTo hands out owning copies.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle to one native residuals record. The record holds position values (easting,
/// northing, elevation), a few measured quantities and their paired Res* values, plus two short
/// counters. No value is cached in managed memory, so every getter and setter is a native call.
/// </summary>
internal class ResidualsProxy : IDisposable {
  /// <summary>
  /// Wrapping the pointer in a HandleRef that references this object keeps the wrapper reachable
  /// while a P/Invoke call that receives it is still running. This stops the finalizer from
  /// deleting the native record in the middle of a call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. It is false for wrappers
  /// that only view an element owned elsewhere, such as those returned by the ResidualsVector
  /// indexer.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing native pointer without copying it. cMemoryOwn decides whether Dispose will
  /// delete it, so passing true for memory that something else frees would lead to a double delete.
  /// </summary>
  internal ResidualsProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null argument becomes a zero handle
  /// instead of a NullReferenceException, and the native side then receives a null pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ResidualsProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for wrappers that were never disposed. It goes through the same Dispose logic,
  /// so an owned native record is still released.
  /// </summary>
  ~ResidualsProxy() {
    Dispose();
  }

  /// <summary>
  /// The lock makes a concurrent Dispose and finalizer run serialize. The first one through deletes
  /// the native object (if owned) and zeroes the handle, so every later call finds a zero handle
  /// and does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Ownership is cleared before the delete call, so even a re-entrant Dispose cannot delete
        // the same native object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_ResidualsProxy(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers. After Dispose, any further getter or
        // setter passes a null pointer to native code.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Once disposed, the object needs no finalization, so the finalizer is skipped and the
      // native object is not visited again.
      global::System.GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Creates a fresh native record and takes ownership of it. If the native constructor reported
    /// an error, the wrapper is built but the constructor throws before returning it.
    /// </summary>
    public ResidualsProxy() : this(BrimetoSurveyCalculationPINVOKE.new_ResidualsProxy__SWIG_0(), true) {
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Reads the value straight from the native record. The pending-exception check runs before ret
    /// is returned, so a value produced by a failed call never reaches the caller.
    /// </summary>
    public short getFixDimension() {
      short ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getFixDimension(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Writes through to the native record at once. Any other wrapper pointing at the same native
    /// object, such as a vector element view, sees the change.
    /// </summary>
    public void setFixDimension(short fixDimension) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setFixDimension(swigCPtr, fixDimension);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Getter and setter pairs from here down all follow the same pattern: one native call, then
    /// the pending-exception check. Adding a field means adding a matching entry point on
    /// BrimetoSurveyCalculationPINVOKE.
    /// </summary>
    public double getEasting() {
      double ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getEasting(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setEasting(double easting) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setEasting(swigCPtr, easting);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getNorthing() {
      double ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getNorthing(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setNorthing(double northing) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setNorthing(swigCPtr, northing);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getElevation() {
      double ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getElevation(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setElevation(double elevation) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setElevation(swigCPtr, elevation);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returned as short, like getFixDimension, so values are limited to the range -32768 to 32767
    /// on the managed side.
    /// </summary>
    public short getUsedMeasurements() {
      short ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getUsedMeasurements(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setUsedMeasurements(short usedMeasurements) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setUsedMeasurements(swigCPtr, usedMeasurements);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getHorizontalDistance() {
      double ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getHorizontalDistance(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setHorizontalDistance(double horizontalDistance) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setHorizontalDistance(swigCPtr, horizontalDistance);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each measured quantity has a Res-prefixed partner stored as its own double. None is computed
    /// here from the other; both are read from the native record as stored.
    /// </summary>
    public double getResHorizontalDistance() {
      double ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getResHorizontalDistance(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setResHorizontalDistance(double resHorizontalDistance) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setResHorizontalDistance(swigCPtr, resHorizontalDistance);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getHorizontalDirection() {
      double ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getHorizontalDirection(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setHorizontalDirection(double horizontalDirection) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setHorizontalDirection(swigCPtr, horizontalDirection);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getResHorizontalDirection() {
      double ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getResHorizontalDirection(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setResHorizontalDirection(double resHorizontalDirection) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setResHorizontalDirection(swigCPtr, resHorizontalDirection);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getHeightDifference() {
      double ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getHeightDifference(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setHeightDifference(double heightDifference) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setHeightDifference(swigCPtr, heightDifference);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getResHeightDifference() {
      double ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getResHeightDifference(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setResHeightDifference(double resHeightDifference) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setResHeightDifference(swigCPtr, resHeightDifference);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// ResEasting, ResNorthing and ResElevation pair with the position getters above in the same
    /// way: independent native fields, read and written separately.
    /// </summary>
    public double getResEasting() {
      double ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getResEasting(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setResEasting(double resEasting) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setResEasting(swigCPtr, resEasting);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getResNorthing() {
      double ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getResNorthing(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setResNorthing(double resNorthing) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setResNorthing(swigCPtr, resNorthing);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getResElevation() {
      double ret = BrimetoSurveyCalculationPINVOKE.ResidualsProxy_getResElevation(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setResElevation(double resElevation) {
      BrimetoSurveyCalculationPINVOKE.ResidualsProxy_setResElevation(swigCPtr, resElevation);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

  /// <summary>
  /// Runs once, before the first instance of ResidualsProxy is created or any static member is
  /// used. The native DLL search path is therefore set up before this type's native constructors
  /// are first called.
  /// </summary>
  static ResidualsProxy() {
    Brimeto.SOLVOFEN.SurveyCalculation.Core.DependencyManager.CheckAndSetDllSearchPath();
  }

  /// <summary>
  /// Copy constructor. It passes the source's handle to native code and owns the resulting new
  /// object, so the copy and the source can be disposed independently. A null copyMe is passed as a
  /// zero handle.
  /// </summary>
  public ResidualsProxy(ResidualsProxy copyMe) : this(BrimetoSurveyCalculationPINVOKE.new_ResidualsProxy__SWIG_1(ResidualsProxy.getCPtr(copyMe)), true) {
    if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// List-like managed view over a native vector of residuals records. Storage, growth and range
/// operations are done natively, and this class adds the .NET collection surface and enumeration on
/// top.
/// </summary>
internal class ResidualsVector : global::System.IDisposable, global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<ResidualsProxy> {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Same ownership rule as ResidualsProxy: a vector built from a pointer with cMemoryOwn false is
  /// never deleted by this wrapper.
  /// </summary>
  internal ResidualsVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so range methods such as AddRange or SetRange hand native code a
  /// null vector pointer when given null.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ResidualsVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResidualsVector() {
    Dispose();
  }

  /// <summary>
  /// Deleting the native vector happens here. Non-owning element wrappers taken earlier from the
  /// indexer should not be used afterwards, because they hold no ownership of their own.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_ResidualsVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Builds an empty owning vector, then appends each element in order. Null throws
    /// ArgumentNullException. A collection holding anything other than ResidualsProxy fails with an
    /// InvalidCastException at the foreach cast, partway through the appends.
    /// </summary>
    public ResidualsVector(global::System.Collections.ICollection c) : this() {
      if (c == null)
        throw new global::System.ArgumentNullException("c");
      foreach (ResidualsProxy element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// False because Add, Insert and RemoveAt all change the length of the native vector.
    /// </summary>
    public bool IsFixedSize {
      get {
        return false;
      }
    }

    public bool IsReadOnly {
      get {
        return false;
      }
    }

    /// <summary>
    /// The getter returns a wrapper that does not own its native object, so disposing it never
    /// deletes the element. The setter sends the value's handle to native setitem, so it does not
    /// place the managed wrapper itself in the vector.
    /// </summary>
    public ResidualsProxy this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// The getter reads the native capacity and casts it to int. The setter rejects any value below
    /// the current size. With Count 5, setting 3 throws, while setting 10 reserves room for 10. A
    /// negative value always throws, because the int-to-uint comparison is done in long arithmetic
    /// (-1 &lt; 0 holds).
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        if (value < size())
          throw new global::System.ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    /// <summary>
    /// Casts the native unsigned size to int. CopyTo, the enumerator and the Capacity setter all
    /// depend on this value.
    /// </summary>
    public int Count {
      get {
        return (int)size();
      }
    }

    /// <summary>
    /// No locking guards list operations. Only Dispose takes a lock, so concurrent access must be
    /// coordinated by the caller.
    /// </summary>
    public bool IsSynchronized {
      get {
        return false;
      }
    }

    /// <summary>
    /// Both short overloads copy the whole vector, starting at element 0, to the target array.
    /// </summary>
    public void CopyTo(ResidualsProxy[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(ResidualsProxy[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Each copied slot receives a new owning wrapper made from getitemcopy. The array entries
    /// therefore stay usable independently of the vector, and each must be disposed on its own.
    /// </summary>
    public void CopyTo(int index, ResidualsProxy[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new global::System.ArgumentNullException("array");
      if (index < 0)
        throw new global::System.ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new global::System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new global::System.ArgumentOutOfRangeException("count", "Value is less than zero");
      if (array.Rank > 1)
        throw new global::System.ArgumentException("Multi dimensional array.", "array");
      // Both ends are bounds-checked before anything is written, so a failing call leaves the
      // array untouched. With Count 4, index 2 and count 3 give 5 > 4 and throw. An array of
      // length 3 with arrayIndex 1 and count 3 throws for the same reason.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new global::System.ArgumentException("Number of elements to copy is too large.");
      // Elements are fetched one native call at a time. A pending native error stops the loop and
      // leaves earlier slots already filled.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// Explicit interface implementations return the same enumerator type, so LINQ and non-generic
    /// callers get the same size-change checks as foreach.
    /// </summary>
    global::System.Collections.Generic.IEnumerator<ResidualsProxy> global::System.Collections.Generic.IEnumerable<ResidualsProxy>.GetEnumerator() {
      return new ResidualsVectorEnumerator(this);
    }

    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
      return new ResidualsVectorEnumerator(this);
    }

    /// <summary>
    /// A public GetEnumerator returning the concrete type lets foreach bind to it directly, without
    /// going through the interfaces.
    /// </summary>
    public ResidualsVectorEnumerator GetEnumerator() {
      return new ResidualsVectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class ResidualsVectorEnumerator : global::System.Collections.IEnumerator, global::System.Collections.Generic.IEnumerator<ResidualsProxy>, global::System.IDisposable {
      /// <summary>
      /// Vector being enumerated; the enumerator never disposes it.
      /// </summary>
      private ResidualsVector collectionRef;
      /// <summary>
      /// Starts at -1, meaning MoveNext has not been called yet.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Element wrapper for the current position. It is null before the first MoveNext, after a
      /// failed MoveNext and after Reset.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count recorded when enumeration began. MoveNext and Reset compare the live Count against
      /// it to detect insertions or removals.
      /// </summary>
      private int currentSize;

      public ResidualsVectorEnumerator(ResidualsVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public ResidualsProxy Current {
        // Throws before the first MoveNext and after MoveNext has returned false, since both leave
        // currentObject null or the index at -1. Otherwise it returns the non-owning wrapper
        // fetched by the last MoveNext.
        get {
          if (currentIndex == -1)
            throw new global::System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new global::System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new global::System.InvalidOperationException("Collection modified.");
          return (ResidualsProxy)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object global::System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Advances only if another element exists and the vector length still matches the recorded
      /// size. For Count 2, calls one and two return true for indices 0 and 1. Call three returns
      /// false, keeps the index at 1 and clears currentObject. A size change at any point also
      /// returns false.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        // Only length is compared, so replacing an element through the indexer or SetRange during
        // enumeration is not detected.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else
          currentObject = null;
        return moveOkay;
      }

      /// <summary>
      /// The position is cleared first, then a size change is reported. After a throw the
      /// enumerator is already reset but still holds the old recorded size, so it keeps failing.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new global::System.InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the enumerator's position; the vector and any wrappers already returned are
      /// left alone.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

    /// <summary>
    /// Native element count. Each Count access makes this call, so a loop over Count makes one
    /// native call per check.
    /// </summary>
    private uint size() {
      uint ret = BrimetoSurveyCalculationPINVOKE.ResidualsVector_size(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private uint capacity() {
      uint ret = BrimetoSurveyCalculationPINVOKE.ResidualsVector_capacity(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void reserve(uint n) {
      BrimetoSurveyCalculationPINVOKE.ResidualsVector_reserve(swigCPtr, n);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Creates an empty native vector that this wrapper owns.
    /// </summary>
    public ResidualsVector() : this(BrimetoSurveyCalculationPINVOKE.new_ResidualsVector__SWIG_0(), true) {
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds a new owned native vector from other; a null other is passed as a zero handle.
    /// </summary>
    public ResidualsVector(ResidualsVector other) : this(BrimetoSurveyCalculationPINVOKE.new_ResidualsVector__SWIG_1(ResidualsVector.getCPtr(other)), true) {
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The argument goes straight to the native constructor. Whether it sets capacity or length,
    /// and how a negative value is handled, is decided there.
    /// </summary>
    public ResidualsVector(int capacity) : this(BrimetoSurveyCalculationPINVOKE.new_ResidualsVector__SWIG_2(capacity), true) {
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Owning wrapper over a native element returned by ResidualsVector_getitemcopy. It is used by
    /// CopyTo, and disposing it deletes that native object.
    /// </summary>
    private ResidualsProxy getitemcopy(int index) {
      ResidualsProxy ret = new ResidualsProxy(BrimetoSurveyCalculationPINVOKE.ResidualsVector_getitemcopy(swigCPtr, index), true);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Non-owning wrapper: its native object is never deleted through it. Index checking is left to
    /// native code and is reported through the pending-exception check.
    /// </summary>
    private ResidualsProxy getitem(int index) {
      ResidualsProxy ret = new ResidualsProxy(BrimetoSurveyCalculationPINVOKE.ResidualsVector_getitem(swigCPtr, index), false);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Passes the value's handle to native code. A null val goes down as a zero handle.
    /// </summary>
    private void setitem(int index, ResidualsProxy val) {
      BrimetoSurveyCalculationPINVOKE.ResidualsVector_setitem(swigCPtr, index, ResidualsProxy.getCPtr(val));
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Appends the elements of values to this vector in native code; a null values is passed as a
    /// zero handle.
    /// </summary>
    public void AddRange(ResidualsVector values) {
      BrimetoSurveyCalculationPINVOKE.ResidualsVector_AddRange(swigCPtr, ResidualsVector.getCPtr(values));
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns a new owning vector holding count elements starting at index, or null if native code
    /// returns a zero pointer. Range checking happens natively.
    /// </summary>
    public ResidualsVector GetRange(int index, int count) {
      global::System.IntPtr cPtr = BrimetoSurveyCalculationPINVOKE.ResidualsVector_GetRange(swigCPtr, index, count);
      ResidualsVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new ResidualsVector(cPtr, true);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Inserting shifts later elements and changes Count, so any live enumerator stops at its next
    /// MoveNext.
    /// </summary>
    public void Insert(int index, ResidualsProxy x) {
      BrimetoSurveyCalculationPINVOKE.ResidualsVector_Insert(swigCPtr, index, ResidualsProxy.getCPtr(x));
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, ResidualsVector values) {
      BrimetoSurveyCalculationPINVOKE.ResidualsVector_InsertRange(swigCPtr, index, ResidualsVector.getCPtr(values));
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Removes one element natively. Non-owning wrappers taken earlier from the indexer are not
    /// updated by this call.
    /// </summary>
    public void RemoveAt(int index) {
      BrimetoSurveyCalculationPINVOKE.ResidualsVector_RemoveAt(swigCPtr, index);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      BrimetoSurveyCalculationPINVOKE.ResidualsVector_RemoveRange(swigCPtr, index, count);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static factory: builds a new owning vector of count elements from value, or null on a zero
    /// pointer. The enumerator's size check does not apply here because this is a new vector.
    /// </summary>
    public static ResidualsVector Repeat(ResidualsProxy value, int count) {
      global::System.IntPtr cPtr = BrimetoSurveyCalculationPINVOKE.ResidualsVector_Repeat(ResidualsProxy.getCPtr(value), count);
      ResidualsVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new ResidualsVector(cPtr, true);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Reverses in place. The length is unchanged, so an enumeration already in progress continues
    /// without noticing.
    /// </summary>
    public void Reverse() {
      BrimetoSurveyCalculationPINVOKE.ResidualsVector_Reverse__SWIG_0(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Reverse(int index, int count) {
      BrimetoSurveyCalculationPINVOKE.ResidualsVector_Reverse__SWIG_1(swigCPtr, index, count);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Overwrites existing elements from index onward with those of values. Count is unchanged, so
    /// live enumerators do not detect it.
    /// </summary>
    public void SetRange(int index, ResidualsVector values) {
      BrimetoSurveyCalculationPINVOKE.ResidualsVector_SetRange(swigCPtr, index, ResidualsVector.getCPtr(values));
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Empties the native vector. A running enumerator sees the size change and its next MoveNext
    /// returns false.
    /// </summary>
    public void Clear() {
      BrimetoSurveyCalculationPINVOKE.ResidualsVector_Clear(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Appends through the element's handle; Count grows by one if the native call succeeds.
    /// </summary>
    public void Add(ResidualsProxy x) {
      BrimetoSurveyCalculationPINVOKE.ResidualsVector_Add(swigCPtr, ResidualsProxy.getCPtr(x));
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

}

/// <summary>
/// Managed handle to a native record of two angles and a slope distance. Lifetime, ownership and
/// error handling match ResidualsProxy.
/// </summary>
internal class SphericalCoordinateProxy : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing pointer; cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  internal SphericalCoordinateProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SphericalCoordinateProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SphericalCoordinateProxy() {
    Dispose();
  }

  /// <summary>
  /// Same once-only release as the other wrappers: delete if owned, zero the handle, then suppress
  /// finalization, all under a lock.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoSurveyCalculationPINVOKE.delete_SphericalCoordinateProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Creates a new native coordinate owned by this wrapper. A pending native error throws after
    /// the wrapper exists, leaving its release to the finalizer.
    /// </summary>
    public SphericalCoordinateProxy() : this(BrimetoSurveyCalculationPINVOKE.new_SphericalCoordinateProxy(), true) {
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Angles are stored and returned exactly as doubles in native memory; no unit conversion
    /// happens in managed code.
    /// </summary>
    public double getHorizontalAngle() {
      double ret = BrimetoSurveyCalculationPINVOKE.SphericalCoordinateProxy_getHorizontalAngle(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setHorizontalAngle(double horizontalAngle) {
      BrimetoSurveyCalculationPINVOKE.SphericalCoordinateProxy_setHorizontalAngle(swigCPtr, horizontalAngle);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getVerticalAngle() {
      double ret = BrimetoSurveyCalculationPINVOKE.SphericalCoordinateProxy_getVerticalAngle(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setVerticalAngle(double verticalAngle) {
      BrimetoSurveyCalculationPINVOKE.SphericalCoordinateProxy_setVerticalAngle(swigCPtr, verticalAngle);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Slope distance is read from native memory and not derived from the angles on this side.
    /// </summary>
    public double getSlopeDistance() {
      double ret = BrimetoSurveyCalculationPINVOKE.SphericalCoordinateProxy_getSlopeDistance(swigCPtr);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setSlopeDistance(double slopeDistance) {
      BrimetoSurveyCalculationPINVOKE.SphericalCoordinateProxy_setSlopeDistance(swigCPtr, slopeDistance);
      if (BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Pending) throw BrimetoSurveyCalculationPINVOKE.SWIGPendingException.Retrieve();
    }

  /// <summary>
  /// As in ResidualsProxy, this sets the native DLL search path before the first instance or static
  /// use of this type.
  /// </summary>
  static SphericalCoordinateProxy() {
    Brimeto.SOLVOFEN.SurveyCalculation.Core.DependencyManager.CheckAndSetDllSearchPath();
  }

}
