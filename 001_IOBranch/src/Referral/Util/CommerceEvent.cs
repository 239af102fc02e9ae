/*
 * Lets managed code create and edit a Java CommerceEvent object, which holds revenue, currency,
 * transaction ID, shipping, tax, coupon, affiliation and products. The public constructors,
 * property accessors and methods turn their arguments into JNI handles and call the matching Java
 * member through the shared _members table, by name and signature. They then free any local
 * references they made, and keep the managed wrappers alive until the call returns. No property
 * value is stored on the managed side, so every read and write goes to the Java object. The static
 * n_ methods and their cached delegates work in the other direction: they let Java calls reach
 * overrides in managed subclasses.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Java.Interop;
using Java.Lang;
using Org.Json;

namespace IO.Branch.Referral.Util
{
    /// <summary>
    /// Ties this type to the Java class named in the string. DoNotGenerateAcw means no Java
    /// callable wrapper is emitted for this class, because the Java class already exists.
    /// </summary>
    [Register ("io/branch/referral/util/CommerceEvent", DoNotGenerateAcw=true)]
    public class CommerceEvent : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared lookup table for this Java class's constructors and methods. Each call below
        /// resolves its target by a "name.descriptor" string, so a mismatch in one of those strings
        /// only shows up when that member is first called.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/util/CommerceEvent", typeof (CommerceEvent));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the same table that backs ThresholdClass.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Object this class's member table so its helpers resolve members against
        /// CommerceEvent. It is hidden from the debugger and the editor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base class which Java class and managed type
        /// this wrapper itself stands for. The runtime uses them to recognise when the actual
        /// instance is a managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists, such as one handed back by Java. The transfer
        /// argument says whether this wrapper takes over the reference and later deletes it, or
        /// leaves it with the caller.
        /// </summary>
        protected CommerceEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java CommerceEvent through its no-argument constructor.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe CommerceEvent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The JNI descriptor "()V" means no parameters and a void return. It must match a Java
            // constructor exactly, or creation fails.
            const string __id = "()V";

            // A non-zero handle means the Java object already exists, for instance when the
            // runtime attaches this managed object to an instance Java created. Allocating a
            // second Java object must then be skipped.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Allocates the Java object. Passing the runtime type means a managed subclass gets an
            // instance of its own Java peer class rather than the base class.
            JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // The wrapper adopts the local reference returned by the allocation, so the reference
            // is not leaked and this object now points at the Java instance.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor with the same descriptor on the instance that was just
            // allocated.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Builds an event around one product. The descriptor lists eight parameters in order:
        /// Double revenue, CurrencyType, String transaction ID, Double shipping, Double tax, String
        /// coupon, String affiliation and Product, followed by V for a void return. The Double,
        /// CurrencyType and Product arguments may each be null and reach Java as a null reference.
        /// </summary>
        [Register (".ctor", "(Ljava/lang/Double;Lio/branch/referral/util/CurrencyType;Ljava/lang/String;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/String;Ljava/lang/String;Lio/branch/referral/util/Product;)V", "")]
        public unsafe CommerceEvent (global::Java.Lang.Double revenue, CurrencyType currency, string transactionID, global::Java.Lang.Double shipping, global::Java.Lang.Double tax, string coupon, string affiliation, Product product) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Ljava/lang/Double;Lio/branch/referral/util/CurrencyType;Ljava/lang/String;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/String;Ljava/lang/String;Lio/branch/referral/util/Product;)V";

            // Same early return as the no-argument constructor, for a managed object that already
            // has a Java instance.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Strings have no Java peer, so each one is copied into a new Java string local
            // reference. This constructor owns those references and deletes them in the finally
            // block.
            IntPtr native_transactionID = JNIEnv.NewString (transactionID);
            IntPtr native_coupon = JNIEnv.NewString (coupon);
            IntPtr native_affiliation = JNIEnv.NewString (affiliation);
            try {
                // The stack slots must follow the descriptor order exactly. For example, slot 2 is
                // the transaction ID string and slot 7 is the product; swapping two slots would
                // hand Java a reference of the wrong type.
                JniArgumentValue* __args = stackalloc JniArgumentValue [8];
                // A null wrapper becomes IntPtr.Zero, which Java sees as null. Otherwise the
                // wrapper's existing handle is passed without creating a new reference.
                __args [0] = new JniArgumentValue ((revenue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) revenue).Handle);
                __args [1] = new JniArgumentValue ((currency == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currency).Handle);
                __args [2] = new JniArgumentValue (native_transactionID);
                __args [3] = new JniArgumentValue ((shipping == null) ? IntPtr.Zero : ((global::Java.Lang.Object) shipping).Handle);
                __args [4] = new JniArgumentValue ((tax == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tax).Handle);
                __args [5] = new JniArgumentValue (native_coupon);
                __args [6] = new JniArgumentValue (native_affiliation);
                __args [7] = new JniArgumentValue ((product == null) ? IntPtr.Zero : ((global::Java.Lang.Object) product).Handle);
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Frees the three string references even if the Java constructor throws, so
                // repeated failures do not fill the local reference table.
                JNIEnv.DeleteLocalRef (native_transactionID);
                JNIEnv.DeleteLocalRef (native_coupon);
                JNIEnv.DeleteLocalRef (native_affiliation);
                // KeepAlive holds each wrapper until this point, so none can be collected and
                // release its handle while Java is still reading the raw handles copied into
                // __args.
                GC.KeepAlive (revenue);
                GC.KeepAlive (currency);
                GC.KeepAlive (shipping);
                GC.KeepAlive (tax);
                GC.KeepAlive (product);
            }
        }

        /// <summary>
        /// Same as the constructor above, except that the last parameter is a java.util.List of
        /// products instead of a single Product.
        /// </summary>
        [Register (".ctor", "(Ljava/lang/Double;Lio/branch/referral/util/CurrencyType;Ljava/lang/String;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V", "")]
        public unsafe CommerceEvent (global::Java.Lang.Double revenue, CurrencyType currency, string transactionID, global::Java.Lang.Double shipping, global::Java.Lang.Double tax, string coupon, string affiliation, IList<Product> products) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Ljava/lang/Double;Lio/branch/referral/util/CurrencyType;Ljava/lang/String;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V";

            // Same early return when a Java instance is already attached.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            IntPtr native_transactionID = JNIEnv.NewString (transactionID);
            IntPtr native_coupon = JNIEnv.NewString (coupon);
            IntPtr native_affiliation = JNIEnv.NewString (affiliation);
            // Unlike the other wrapped arguments, the managed list must be converted into a Java
            // list local reference. This constructor owns that reference and deletes it in the
            // finally block together with the strings.
            IntPtr native_products = global::Android.Runtime.JavaList<global::IO.Branch.Referral.Util.Product>.ToLocalJniHandle (products);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [8];
                __args [0] = new JniArgumentValue ((revenue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) revenue).Handle);
                __args [1] = new JniArgumentValue ((currency == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currency).Handle);
                __args [2] = new JniArgumentValue (native_transactionID);
                __args [3] = new JniArgumentValue ((shipping == null) ? IntPtr.Zero : ((global::Java.Lang.Object) shipping).Handle);
                __args [4] = new JniArgumentValue ((tax == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tax).Handle);
                __args [5] = new JniArgumentValue (native_coupon);
                __args [6] = new JniArgumentValue (native_affiliation);
                // Slot 7 now carries the converted list handle instead of a Product handle,
                // matching the Ljava/util/List; entry in the descriptor.
                __args [7] = new JniArgumentValue (native_products);
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_transactionID);
                JNIEnv.DeleteLocalRef (native_coupon);
                JNIEnv.DeleteLocalRef (native_affiliation);
                JNIEnv.DeleteLocalRef (native_products);
                GC.KeepAlive (revenue);
                GC.KeepAlive (currency);
                GC.KeepAlive (shipping);
                GC.KeepAlive (tax);
                GC.KeepAlive (products);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed getAffiliation callback. It is created on first
        /// request by GetGetAffiliationHandler, and every other cb_ field below follows the same
        /// pattern.
        /// </summary>
        static Delegate cb_getAffiliation;

        public virtual unsafe string Affiliation {
            // The third Register argument names the handler method that supplies the callback when
            // a managed subclass overrides this getter.
            [Register ("getAffiliation", "()Ljava/lang/String;", "GetGetAffiliationHandler")]
            get {
                // Calls Java getAffiliation. With TransferLocalRef, GetString converts the
                // returned string reference and also deletes it.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod ("getAffiliation.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setAffiliation", "(Ljava/lang/String;)V", "GetSetAffiliation_Ljava_lang_String_Handler")]
            set {
                // The setter copies the value into a temporary Java string, calls setAffiliation,
                // and then deletes the temporary reference even if Java throws.
                IntPtr native_affiliation = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_affiliation);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setAffiliation.(Ljava/lang/String;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_affiliation);
                }
            }
        }

        static Delegate GetGetAffiliationHandler ()
        {
            // Builds the delegate once and reuses it on later requests. CreateDelegate wraps
            // n_GetAffiliation so native code can call it.
            if (cb_getAffiliation == null)
                cb_getAffiliation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAffiliation);
            return cb_getAffiliation;
        }

        /// <summary>
        /// Runs when Java calls getAffiliation on an instance whose managed type overrides
        /// Affiliation. It finds the managed peer for the Java this reference without taking
        /// ownership of it, reads the virtual property, and returns a new Java string reference for
        /// the caller.
        /// </summary>
        static IntPtr n_GetAffiliation (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Affiliation);
        }

        static Delegate cb_setAffiliation_Ljava_lang_String_;

        static Delegate GetSetAffiliation_Ljava_lang_String_Handler ()
        {
            if (cb_setAffiliation_Ljava_lang_String_ == null)
                cb_setAffiliation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAffiliation_Ljava_lang_String_);
            return cb_setAffiliation_Ljava_lang_String_;
        }

        static void n_SetAffiliation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_affiliation)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the incoming Java string without deleting it, because that reference
            // belongs to the JNI caller. The managed setter then runs, whether it is the override
            // or the base version that calls back into Java.
            string affiliation = JNIEnv.GetString (native_affiliation, JniHandleOwnership.DoNotTransfer);
            __this.Affiliation = affiliation;
        }

        static Delegate cb_getCommerceJSONObject;

        /// <summary>
        /// Read-only property with no setter, so the JSON contents come from whatever the Java
        /// getter builds from the event's state.
        /// </summary>
        public virtual unsafe JSONObject CommerceJSONObject {
            [Register ("getCommerceJSONObject", "()Lorg/json/JSONObject;", "GetGetCommerceJSONObjectHandler")]
            get {
                // GetObject with TransferLocalRef wraps the returned JSONObject reference and
                // takes over deleting it.
                return global::Java.Lang.Object.GetObject<JSONObject> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCommerceJSONObject.()Lorg/json/JSONObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetCommerceJSONObjectHandler ()
        {
            if (cb_getCommerceJSONObject == null)
                cb_getCommerceJSONObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCommerceJSONObject);
            return cb_getCommerceJSONObject;
        }

        static IntPtr n_GetCommerceJSONObject (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the object the override
            // returned, so the managed wrapper keeps its own reference.
            return JNIEnv.ToLocalJniHandle (__this.CommerceJSONObject);
        }

        static Delegate cb_getCoupon;

        /// <summary>
        /// Coupon uses the same string marshalling as Affiliation: a temporary Java string for
        /// setCoupon, and a conversion that frees the reference for getCoupon.
        /// </summary>
        public virtual unsafe string Coupon {
            [Register ("getCoupon", "()Ljava/lang/String;", "GetGetCouponHandler")]
            get {
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod ("getCoupon.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setCoupon", "(Ljava/lang/String;)V", "GetSetCoupon_Ljava_lang_String_Handler")]
            set {
                IntPtr native_coupon = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_coupon);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setCoupon.(Ljava/lang/String;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_coupon);
                }
            }
        }

        static Delegate GetGetCouponHandler ()
        {
            if (cb_getCoupon == null)
                cb_getCoupon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCoupon);
            return cb_getCoupon;
        }

        static IntPtr n_GetCoupon (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new Java string built from the managed override's result, which the JNI
            // caller then owns.
            return JNIEnv.NewString (__this.Coupon);
        }

        static Delegate cb_setCoupon_Ljava_lang_String_;

        static Delegate GetSetCoupon_Ljava_lang_String_Handler ()
        {
            if (cb_setCoupon_Ljava_lang_String_ == null)
                cb_setCoupon_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCoupon_Ljava_lang_String_);
            return cb_setCoupon_Ljava_lang_String_;
        }

        static void n_SetCoupon_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_coupon)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string coupon = JNIEnv.GetString (native_coupon, JniHandleOwnership.DoNotTransfer);
            __this.Coupon = coupon;
        }

        static Delegate cb_getCurrencyType;

        /// <summary>
        /// CurrencyType is already a Java peer, so unlike the string properties its setter passes
        /// the existing handle directly. It needs no temporary reference, only KeepAlive.
        /// </summary>
        public virtual unsafe CurrencyType CurrencyType {
            [Register ("getCurrencyType", "()Lio/branch/referral/util/CurrencyType;", "GetGetCurrencyTypeHandler")]
            get {
                // Reuses or creates a managed wrapper for the returned reference and takes over
                // deleting it.
                return global::Java.Lang.Object.GetObject<CurrencyType>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getCurrencyType.()Lio/branch/referral/util/CurrencyType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setCurrencyType", "(Lio/branch/referral/util/CurrencyType;)V", "GetSetCurrencyType_Lio_branch_referral_util_CurrencyType_Handler")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value is passed to setCurrencyType as a Java null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setCurrencyType.(Lio/branch/referral/util/CurrencyType;)V", this, __args);
                } finally {
                    // Keeps the wrapper, and so its handle, valid until Java has finished with the
                    // argument.
                    GC.KeepAlive (value);
                }
            }
        }

        static Delegate GetGetCurrencyTypeHandler ()
        {
            if (cb_getCurrencyType == null)
                cb_getCurrencyType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrencyType);
            return cb_getCurrencyType;
        }

        static IntPtr n_GetCurrencyType (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CurrencyType);
        }

        static Delegate cb_setCurrencyType_Lio_branch_referral_util_CurrencyType_;

        static Delegate GetSetCurrencyType_Lio_branch_referral_util_CurrencyType_Handler ()
        {
            if (cb_setCurrencyType_Lio_branch_referral_util_CurrencyType_ == null)
                cb_setCurrencyType_Lio_branch_referral_util_CurrencyType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCurrencyType_Lio_branch_referral_util_CurrencyType_);
            return cb_setCurrencyType_Lio_branch_referral_util_CurrencyType_;
        }

        static void n_SetCurrencyType_Lio_branch_referral_util_CurrencyType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currency)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming currency reference is borrowed from Java, hence DoNotTransfer.
            global::IO.Branch.Referral.Util.CurrencyType currency = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (native_currency, JniHandleOwnership.DoNotTransfer);
            __this.CurrencyType = currency;
        }

        static Delegate cb_getProducts;

        /// <summary>
        /// The getter returns JSONObject elements, while AddProduct and SetProducts take Product
        /// values, so the list read back has a different element type from what was put in. There
        /// is no setter; the nullable annotation allows for a null list from Java.
        /// </summary>
        public virtual unsafe IList<JSONObject>? Products {
            [Register ("getProducts", "()Ljava/util/List;", "GetGetProductsHandler")]
            get {
                // FromJniHandle wraps the returned java.util.List and takes ownership of its local
                // reference.
                return global::Android.Runtime.JavaList<global::Org.Json.JSONObject>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getProducts.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetProductsHandler ()
        {
            if (cb_getProducts == null)
                cb_getProducts = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProducts);
            return cb_getProducts;
        }

        static IntPtr n_GetProducts (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the list returned by the managed override into a Java list reference for
            // the caller.
            return global::Android.Runtime.JavaList<global::Org.Json.JSONObject>.ToLocalJniHandle (__this.Products);
        }

        static Delegate cb_getRevenue;

        /// <summary>
        /// Revenue, Shipping and Tax are boxed java.lang.Double values rather than double, so each
        /// one can be null in both directions.
        /// </summary>
        public virtual unsafe Java.Lang.Double? Revenue {
            [Register ("getRevenue", "()Ljava/lang/Double;", "GetGetRevenueHandler")]
            get {
                // Descriptor "()Ljava/lang/Double;" means no arguments and a Double object return.
                // The wrapper adopts the returned reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRevenue.()Ljava/lang/Double;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setRevenue", "(Ljava/lang/Double;)V", "GetSetRevenue_Ljava_lang_Double_Handler")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null Double reaches setRevenue as Java null. A non-null value passes its
                    // existing handle, and KeepAlive below keeps that handle valid.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setRevenue.(Ljava/lang/Double;)V", this, __args);
                } finally {
                    GC.KeepAlive (value);
                }
            }
        }

        static Delegate GetGetRevenueHandler ()
        {
            if (cb_getRevenue == null)
                cb_getRevenue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRevenue);
            return cb_getRevenue;
        }

        static IntPtr n_GetRevenue (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands Java a new local reference to the Double returned by the managed override.
            return JNIEnv.ToLocalJniHandle (__this.Revenue);
        }

        static Delegate cb_setRevenue_Ljava_lang_Double_;

        static Delegate GetSetRevenue_Ljava_lang_Double_Handler ()
        {
            if (cb_setRevenue_Ljava_lang_Double_ == null)
                cb_setRevenue_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRevenue_Ljava_lang_Double_);
            return cb_setRevenue_Ljava_lang_Double_;
        }

        static void n_SetRevenue_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_revenue)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the borrowed Double reference without deleting it before handing it to the
            // virtual setter.
            global::Java.Lang.Double revenue = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_revenue, JniHandleOwnership.DoNotTransfer);
            __this.Revenue = revenue;
        }

        static Delegate cb_getShipping;

        /// <summary>
        /// Same marshalling as Revenue, through getShipping and setShipping.
        /// </summary>
        public virtual unsafe Java.Lang.Double? Shipping {
            [Register ("getShipping", "()Ljava/lang/Double;", "GetGetShippingHandler")]
            get {
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getShipping.()Ljava/lang/Double;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setShipping", "(Ljava/lang/Double;)V", "GetSetShipping_Ljava_lang_Double_Handler")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setShipping.(Ljava/lang/Double;)V", this, __args);
                } finally {
                    GC.KeepAlive (value);
                }
            }
        }

        static Delegate GetGetShippingHandler ()
        {
            if (cb_getShipping == null)
                cb_getShipping = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShipping);
            return cb_getShipping;
        }

        static IntPtr n_GetShipping (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Shipping);
        }

        static Delegate cb_setShipping_Ljava_lang_Double_;

        static Delegate GetSetShipping_Ljava_lang_Double_Handler ()
        {
            if (cb_setShipping_Ljava_lang_Double_ == null)
                cb_setShipping_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetShipping_Ljava_lang_Double_);
            return cb_setShipping_Ljava_lang_Double_;
        }

        static void n_SetShipping_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shipping)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Double shipping = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_shipping, JniHandleOwnership.DoNotTransfer);
            __this.Shipping = shipping;
        }

        static Delegate cb_getTax;

        /// <summary>
        /// Same marshalling as Revenue, through getTax and setTax.
        /// </summary>
        public virtual unsafe Java.Lang.Double? Tax {
            [Register ("getTax", "()Ljava/lang/Double;", "GetGetTaxHandler")]
            get {
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTax.()Ljava/lang/Double;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setTax", "(Ljava/lang/Double;)V", "GetSetTax_Ljava_lang_Double_Handler")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setTax.(Ljava/lang/Double;)V", this, __args);
                } finally {
                    GC.KeepAlive (value);
                }
            }
        }

        static Delegate GetGetTaxHandler ()
        {
            if (cb_getTax == null)
                cb_getTax = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTax);
            return cb_getTax;
        }

        static IntPtr n_GetTax (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Tax);
        }

        static Delegate cb_setTax_Ljava_lang_Double_;

        static Delegate GetSetTax_Ljava_lang_Double_Handler ()
        {
            if (cb_setTax_Ljava_lang_Double_ == null)
                cb_setTax_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTax_Ljava_lang_Double_);
            return cb_setTax_Ljava_lang_Double_;
        }

        static void n_SetTax_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tax)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Double tax = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_tax, JniHandleOwnership.DoNotTransfer);
            __this.Tax = tax;
        }

        static Delegate cb_getTransactionID;

        /// <summary>
        /// Transaction ID uses the same temporary-string marshalling as Affiliation and Coupon.
        /// </summary>
        public virtual unsafe string TransactionID {
            [Register ("getTransactionID", "()Ljava/lang/String;", "GetGetTransactionIDHandler")]
            get {
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod ("getTransactionID.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setTransactionID", "(Ljava/lang/String;)V", "GetSetTransactionID_Ljava_lang_String_Handler")]
            set {
                // Temporary Java copy of the new ID. It is deleted in the finally block after
                // setTransactionID returns or throws.
                IntPtr native_transactionID = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_transactionID);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setTransactionID.(Ljava/lang/String;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_transactionID);
                }
            }
        }

        static Delegate GetGetTransactionIDHandler ()
        {
            if (cb_getTransactionID == null)
                cb_getTransactionID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTransactionID);
            return cb_getTransactionID;
        }

        static IntPtr n_GetTransactionID (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.TransactionID);
        }

        static Delegate cb_setTransactionID_Ljava_lang_String_;

        static Delegate GetSetTransactionID_Ljava_lang_String_Handler ()
        {
            if (cb_setTransactionID_Ljava_lang_String_ == null)
                cb_setTransactionID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTransactionID_Ljava_lang_String_);
            return cb_setTransactionID_Ljava_lang_String_;
        }

        static void n_SetTransactionID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transactionID)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Borrows the Java string from the caller and converts it before dispatching to the
            // virtual setter.
            string transactionID = JNIEnv.GetString (native_transactionID, JniHandleOwnership.DoNotTransfer);
            __this.TransactionID = transactionID;
        }

        static Delegate cb_addProduct_Lio_branch_referral_util_Product_;
#pragma warning disable 0169

        static Delegate GetAddProduct_Lio_branch_referral_util_Product_Handler ()
        {
            if (cb_addProduct_Lio_branch_referral_util_Product_ == null)
                cb_addProduct_Lio_branch_referral_util_Product_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddProduct_Lio_branch_referral_util_Product_);
            return cb_addProduct_Lio_branch_referral_util_Product_;
        }

        /// <summary>
        /// Runs when Java calls addProduct on an instance of a managed subclass. It borrows the
        /// product reference and dispatches to the virtual AddProduct.
        /// </summary>
        static void n_AddProduct_Lio_branch_referral_util_Product_ (IntPtr jnienv, IntPtr native__this, IntPtr native_product)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Branch.Referral.Util.Product product = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.Product> (native_product, JniHandleOwnership.DoNotTransfer);
            __this.AddProduct (product);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes one product to Java addProduct. A null product is sent as Java null.
        /// </summary>
        [Register ("addProduct", "(Lio/branch/referral/util/Product;)V", "GetAddProduct_Lio_branch_referral_util_Product_Handler")]
        public virtual unsafe void AddProduct (global::IO.Branch.Referral.Util.Product product)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((product == null) ? IntPtr.Zero : ((global::Java.Lang.Object) product).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("addProduct.(Lio/branch/referral/util/Product;)V", this, __args);
            } finally {
                // Keeps the product wrapper alive until the Java call has returned.
                GC.KeepAlive (product);
            }
        }

        /// <summary>
        /// Delegate cache for the setProducts callback, with the same unused-warning suppression as
        /// the addProduct one.
        /// </summary>
        static Delegate cb_setProducts_Ljava_util_List_;
#pragma warning disable 0169

        static Delegate GetSetProducts_Ljava_util_List_Handler ()
        {
            if (cb_setProducts_Ljava_util_List_ == null)
                cb_setProducts_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProducts_Ljava_util_List_);
            return cb_setProducts_Ljava_util_List_;
        }

        static void n_SetProducts_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_products)
        {
            global::IO.Branch.Referral.Util.CommerceEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CommerceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the borrowed Java list without taking over its reference, then calls
            // SetProducts, which turns it back into a Java list for setProducts.
            global::System.Collections.Generic.IList<global::IO.Branch.Referral.Util.Product>? products = global::Android.Runtime.JavaList<global::IO.Branch.Referral.Util.Product>.FromJniHandle (native_products, JniHandleOwnership.DoNotTransfer)!;
            __this.SetProducts (products);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes a product list to Java setProducts. The managed list is first converted into a
        /// Java list local reference, which this method owns.
        /// </summary>
        [Register ("setProducts", "(Ljava/util/List;)V", "GetSetProducts_Ljava_util_List_Handler")]
        public virtual unsafe void SetProducts (global::System.Collections.Generic.IList<global::IO.Branch.Referral.Util.Product> products)
        {
            IntPtr native_products = global::Android.Runtime.JavaList<global::IO.Branch.Referral.Util.Product>.ToLocalJniHandle (products);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_products);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setProducts.(Ljava/util/List;)V", this, __args);
            } finally {
                // Deletes the temporary list reference after the call, even when Java throws.
                JNIEnv.DeleteLocalRef (native_products);
                GC.KeepAlive (products);
            }
        }
    }
}
