/*
 * Lets managed code read and set the fields of a Java link-data object, which is itself a JSON
 * object: several text fields, two integers, a tag collection and a nested JSON parameter object.
 * Each getter or put method forwards to the Java method of the same name through the shared
 * `_members` table. Strings, JSON objects and collections are turned into JNI references on the
 * way in and back into managed objects on the way out. In the other direction, each member is
 * registered with a handler factory that builds a cached static delegate. When Java calls that
 * method on a managed subclass, the matching n_ callback finds the managed peer and runs its
 * virtual member, so the subclass's override is reached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

using IO.Branch.Referral;
using Java.Lang;


namespace IO.Branch.Referral
{
    /// <summary>
    /// DoNotGenerateAcw tells the build to create no Java wrapper class for this type, so the Java
    /// class named here must come from the bound library; the mapping lets returned references be
    /// wrapped as this type.
    /// </summary>
    [Register("io/branch/referral/BranchLinkData", DoNotGenerateAcw = true)]
    public class BranchLinkData : Org.Json.JSONObject
    {
        /// <summary>
        /// Per-type lookup for the Java class and its method IDs. Every call below passes a
        /// "name.signature" key to it, so a key that does not match a real Java method fails only
        /// when that call runs.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/BranchLinkData", typeof(BranchLinkData));

        /// <summary>
        /// Cached callback delegates, one per registered Java method. Each stays null until its
        /// handler factory first runs and is then returned for every later request.
        /// </summary>
        static Delegate cb_getAlias;
        static Delegate cb_getCampaign;
        static Delegate cb_getChannel;
        static Delegate cb_getDuration;
        static Delegate cb_getFeature;
        static Delegate cb_getLinkDataJsonObject;
        static Delegate cb_getParams;
        static Delegate cb_getStage;
        static Delegate cb_getTags;
        static Delegate cb_getType;
        static Delegate cb_putAlias_Ljava_lang_String_;
        static Delegate cb_putCampaign_Ljava_lang_String_;
        static Delegate cb_putChannel_Ljava_lang_String_;
        static Delegate cb_putDuration_I;
        static Delegate cb_putFeature_Ljava_lang_String_;
        static Delegate cb_putParams_Lorg_json_JSONObject_;
        static Delegate cb_putStage_Ljava_lang_String_;
        static Delegate cb_putTags_Ljava_util_Collection_;
        static Delegate cb_putType_I;

        /// <summary>
        /// Internal access to the same Java class reference that ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this lets the runtime tell a managed subclass from this
        /// exact type. For a subclass, the base member must reach the Java implementation directly
        /// rather than dispatch back into the override.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Set to this managed type, not to the runtime type of the instance, which is what makes
        /// the subclass comparison possible.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer says whether this wrapper takes over that
        /// reference and later releases it, or leaves it with the caller.
        /// </summary>
        protected BranchLinkData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its no-argument constructor.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe BranchLinkData() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already exists when the Java side created the object and is activating this
            // peer, so only a wrapper without a handle creates a fresh Java instance.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() rather than the declared type is passed, so a managed subclass gets its
            // own Java class instantiated.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle is attached before FinishCreateInstance runs the Java constructor, so any
            // override that the constructor calls back into can already find this peer.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Connector named in the getAlias registration. The runtime asks for it when binding a
        /// managed override and receives the same cached delegate every time.
        /// </summary>
        static Delegate GetGetAliasHandler()
        {
            if (cb_getAlias == null)
                cb_getAlias = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAlias));
            return cb_getAlias;
        }

        /// <summary>
        /// Runs when Java calls getAlias on an object whose managed type overrides Alias. It finds
        /// the existing peer without taking ownership of the incoming reference, then returns the
        /// result as a new Java string reference.
        /// </summary>
        static IntPtr n_GetAlias(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.Alias);
        }

        public virtual unsafe string Alias
        {
            [Register("getAlias", "()Ljava/lang/String;", "GetGetAliasHandler")]
            get
            {
                // The local reference returned by Java goes to GetString with TransferLocalRef, so
                // it is freed once the text has been read.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getAlias.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same lazy build as the alias handler: the first request creates the delegate and later
        /// requests reuse it.
        /// </summary>
        static Delegate GetGetCampaignHandler()
        {
            if (cb_getCampaign == null)
                cb_getCampaign = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCampaign));
            return cb_getCampaign;
        }

        /// <summary>
        /// Callback into the peer's Campaign property; the string it returns becomes a local
        /// reference that the Java caller receives.
        /// </summary>
        static IntPtr n_GetCampaign(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.Campaign);
        }

        public virtual unsafe string Campaign
        {
            [Register("getCampaign", "()Ljava/lang/String;", "GetGetCampaignHandler")]
            get
            {
                // Dispatched through _members, so for a managed subclass the Java getter runs
                // directly instead of calling back into an override.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCampaign.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetChannelHandler()
        {
            if (cb_getChannel == null)
                cb_getChannel = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetChannel));
            return cb_getChannel;
        }

        /// <summary>
        /// Same pattern as the other string callbacks: look up the peer without owning the
        /// reference, then return its value as a new Java string.
        /// </summary>
        static IntPtr n_GetChannel(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.Channel);
        }

        public virtual unsafe string Channel
        {
            [Register("getChannel", "()Ljava/lang/String;", "GetGetChannelHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getChannel.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The delegate for this callback has a different shape from the string getters' because
        /// the Java method returns an int.
        /// </summary>
        static Delegate GetGetDurationHandler()
        {
            if (cb_getDuration == null)
                cb_getDuration = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetDuration));
            return cb_getDuration;
        }

        /// <summary>
        /// The int goes back to Java by value, so no reference is created.
        /// </summary>
        static int n_GetDuration(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.Duration;
        }

        public virtual unsafe int Duration
        {
            [Register("getDuration", "()I", "GetGetDurationHandler")]
            get
            {
                // Java returns the value directly, so unlike the string getters there is no local
                // reference to release.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getDuration.()I", this, null);
            }
        }

        static Delegate GetGetFeatureHandler()
        {
            if (cb_getFeature == null)
                cb_getFeature = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetFeature));
            return cb_getFeature;
        }

        /// <summary>
        /// Feature callback; it marshals the peer's value the same way as the alias and campaign
        /// callbacks.
        /// </summary>
        static IntPtr n_GetFeature(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.Feature);
        }

        public virtual unsafe string Feature
        {
            [Register("getFeature", "()Ljava/lang/String;", "GetGetFeatureHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getFeature.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetLinkDataJsonObjectHandler()
        {
            if (cb_getLinkDataJsonObject == null)
                cb_getLinkDataJsonObject = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLinkDataJsonObject));
            return cb_getLinkDataJsonObject;
        }

        /// <summary>
        /// Returns a JSON object instead of a string, so the peer's value is handed back as a local
        /// reference to its Java object.
        /// </summary>
        static IntPtr n_GetLinkDataJsonObject(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives the Java caller a fresh local reference to return.
            return JNIEnv.ToLocalJniHandle(self.LinkDataJsonObject);
        }

        public virtual unsafe Org.Json.JSONObject LinkDataJsonObject
        {
            [Register("getLinkDataJsonObject", "()Lorg/json/JSONObject;", "GetGetLinkDataJsonObjectHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLinkDataJsonObject.()Lorg/json/JSONObject;", this, null);
                // GetObject reuses the managed peer already registered for that Java object or
                // creates a JSONObject wrapper; the local reference is released in either case.
                return Java.Lang.Object.GetObject<Org.Json.JSONObject>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetParamsHandler()
        {
            if (cb_getParams == null)
                cb_getParams = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetParams));
            return cb_getParams;
        }

        /// <summary>
        /// Same as the link-data JSON callback, but for the parameter object.
        /// </summary>
        static IntPtr n_GetParams(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.Params);
        }

        public virtual unsafe Org.Json.JSONObject Params
        {
            [Register("getParams", "()Lorg/json/JSONObject;", "GetGetParamsHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getParams.()Lorg/json/JSONObject;", this, null);
                // The Java result is wrapped as a plain JSONObject, and the local reference is
                // handed over with TransferLocalRef.
                return Java.Lang.Object.GetObject<Org.Json.JSONObject>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetStageHandler()
        {
            if (cb_getStage == null)
                cb_getStage = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetStage));
            return cb_getStage;
        }

        /// <summary>
        /// Stage callback; the peer's string is returned to Java as a new reference.
        /// </summary>
        static IntPtr n_GetStage(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(self.Stage);
        }

        public virtual unsafe string Stage
        {
            [Register("getStage", "()Ljava/lang/String;", "GetGetStageHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getStage.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetTagsHandler()
        {
            if (cb_getTags == null)
                cb_getTags = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetTags));
            return cb_getTags;
        }

        /// <summary>
        /// Collections need their own conversion: the managed tags are turned into a Java
        /// collection reference for the caller.
        /// </summary>
        static IntPtr n_GetTags(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaCollection<string>.ToLocalJniHandle(self.Tags);
        }

        public virtual unsafe ICollection<string> Tags
        {
            [Register("getTags", "()Ljava/util/Collection;", "GetGetTagsHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getTags.()Ljava/util/Collection;", this, null);
                // FromJniHandle takes over the returned local reference and presents the Java
                // collection as an ICollection<string>.
                return JavaCollection<string>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetTypeHandler()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetType));
            return cb_getType;
        }

        /// <summary>
        /// Type is an int like Duration, so it is returned by value.
        /// </summary>
        static int n_GetType(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.Type;
        }

        public virtual unsafe int Type
        {
            [Register("getType", "()I", "GetGetTypeHandler")]
            get
            {
                // As with Duration, there is no reference to free after the call.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getType.()I", this, null);
            }
        }

        /// <summary>
        /// Setter connectors follow the getter pattern, but their delegates take one argument and
        /// return nothing.
        /// </summary>
        static Delegate GetPutAlias_Ljava_lang_String_Handler()
        {
            if (cb_putAlias_Ljava_lang_String_ == null)
                cb_putAlias_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_PutAlias_Ljava_lang_String_));
            return cb_putAlias_Ljava_lang_String_;
        }

        /// <summary>
        /// Runs when Java calls putAlias on a managed subclass, so an override of PutAlias receives
        /// the value.
        /// </summary>
        static void n_PutAlias_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming string reference belongs to the Java caller, so it is read without
            // taking ownership.
            var alias = JNIEnv.GetString(native_alias, JniHandleOwnership.DoNotTransfer);
            self.PutAlias(alias);
        }

        [Register("putAlias", "(Ljava/lang/String;)V", "GetPutAlias_Ljava_lang_String_Handler")]
        public virtual unsafe void PutAlias(string @alias)
        {
            // Creates a local Java string that belongs to this method until the finally block
            // frees it.
            IntPtr native_alias = JNIEnv.NewString(@alias);
            try
            {
                // One slot for the method's single argument, allocated on the stack for the
                // duration of the call.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_alias);
                _members.InstanceMethods.InvokeVirtualVoidMethod("putAlias.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Runs even if the Java call throws, so the string's local reference is released
                // on every path.
                JNIEnv.DeleteLocalRef(native_alias);
            }
        }

        static Delegate GetPutCampaign_Ljava_lang_String_Handler()
        {
            if (cb_putCampaign_Ljava_lang_String_ == null)
                cb_putCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_PutCampaign_Ljava_lang_String_));
            return cb_putCampaign_Ljava_lang_String_;
        }

        static void n_PutCampaign_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_campaign)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java caller keeps ownership of the campaign string; only a managed copy of its
            // text is passed on.
            var campaign = JNIEnv.GetString(native_campaign, JniHandleOwnership.DoNotTransfer);
            self.PutCampaign(campaign);
        }

        [Register("putCampaign", "(Ljava/lang/String;)V", "GetPutCampaign_Ljava_lang_String_Handler")]
        public virtual unsafe void PutCampaign(string campaign)
        {
            // Same ownership rule as PutAlias: create the Java string, call, then free it in
            // finally.
            IntPtr native_campaign = JNIEnv.NewString(campaign);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_campaign);
                _members.InstanceMethods.InvokeVirtualVoidMethod("putCampaign.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_campaign);
            }
        }

        static Delegate GetPutChannel_Ljava_lang_String_Handler()
        {
            if (cb_putChannel_Ljava_lang_String_ == null)
                cb_putChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_PutChannel_Ljava_lang_String_));
            return cb_putChannel_Ljava_lang_String_;
        }

        static void n_PutChannel_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_channel)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the channel text without taking the caller's reference, then calls the virtual
            // setter so that overrides run.
            var channel = JNIEnv.GetString(native_channel, JniHandleOwnership.DoNotTransfer);
            self.PutChannel(channel);
        }

        [Register("putChannel", "(Ljava/lang/String;)V", "GetPutChannel_Ljava_lang_String_Handler")]
        public virtual unsafe void PutChannel(string channel)
        {
            // The local string reference created here is freed after the call, even if the call
            // throws.
            IntPtr native_channel = JNIEnv.NewString(channel);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_channel);
                _members.InstanceMethods.InvokeVirtualVoidMethod("putChannel.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_channel);
            }
        }

        static Delegate GetPutDuration_IHandler()
        {
            if (cb_putDuration_I == null)
                cb_putDuration_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_PutDuration_I));
            return cb_putDuration_I;
        }

        /// <summary>
        /// The duration arrives from Java as a plain int, with no reference to resolve.
        /// </summary>
        static void n_PutDuration_I(IntPtr jnienv, IntPtr native__this, int duration)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.PutDuration(duration);
        }

        [Register("putDuration", "(I)V", "GetPutDuration_IHandler")]
        public virtual unsafe void PutDuration(int duration)
        {
            // An int argument needs no JNI reference, so there is no try/finally cleanup here.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(duration);
            _members.InstanceMethods.InvokeVirtualVoidMethod("putDuration.(I)V", this, args);
        }

        static Delegate GetPutFeature_Ljava_lang_String_Handler()
        {
            if (cb_putFeature_Ljava_lang_String_ == null)
                cb_putFeature_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_PutFeature_Ljava_lang_String_));
            return cb_putFeature_Ljava_lang_String_;
        }

        static void n_PutFeature_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the feature string without taking the reference, in the same way as the other
            // string setters.
            var feature = JNIEnv.GetString(native_feature, JniHandleOwnership.DoNotTransfer);
            self.PutFeature(feature);
        }

        [Register("putFeature", "(Ljava/lang/String;)V", "GetPutFeature_Ljava_lang_String_Handler")]
        public virtual unsafe void PutFeature(string feature)
        {
            // This method owns the Java string and releases it in the finally block below.
            IntPtr native_feature = JNIEnv.NewString(feature);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_feature);
                _members.InstanceMethods.InvokeVirtualVoidMethod("putFeature.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_feature);
            }
        }

        static Delegate GetPutParams_Lorg_json_JSONObject_Handler()
        {
            if (cb_putParams_Lorg_json_JSONObject_ == null)
                cb_putParams_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_PutParams_Lorg_json_JSONObject_));
            return cb_putParams_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Callback for putParams; the JSON argument arrives as a reference owned by the Java
        /// caller.
        /// </summary>
        static void n_PutParams_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native__params)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject with DoNotTransfer wraps or reuses a peer for the caller's object without
            // taking its reference.
            var parameters = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native__params, JniHandleOwnership.DoNotTransfer);
            self.PutParams(parameters);
        }

        [Register("putParams", "(Lorg/json/JSONObject;)V", "GetPutParams_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void PutParams(Org.Json.JSONObject @params)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null argument is passed to Java as a null reference instead of being
                // dereferenced.
                args[0] = new JniArgumentValue(@params == null ? IntPtr.Zero : @params.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("putParams.(Lorg/json/JSONObject;)V", this, args);
            }
            finally
            {
                // Keeps the managed wrapper reachable until the Java call returns, so it cannot be
                // collected and its handle released while Java is still using it.
                System.GC.KeepAlive(@params);
            }
        }

        static Delegate GetPutStage_Ljava_lang_String_Handler()
        {
            if (cb_putStage_Ljava_lang_String_ == null)
                cb_putStage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_PutStage_Ljava_lang_String_));
            return cb_putStage_Ljava_lang_String_;
        }

        static void n_PutStage_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_stage)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same handling as the other string setter callbacks, applied to the stage value.
            var stage = JNIEnv.GetString(native_stage, JniHandleOwnership.DoNotTransfer);
            self.PutStage(stage);
        }

        [Register("putStage", "(Ljava/lang/String;)V", "GetPutStage_Ljava_lang_String_Handler")]
        public virtual unsafe void PutStage(string stage)
        {
            // This method owns the local stage string and frees it after the call.
            IntPtr native_stage = JNIEnv.NewString(stage);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_stage);
                _members.InstanceMethods.InvokeVirtualVoidMethod("putStage.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_stage);
            }
        }

        static Delegate GetPutTags_Ljava_util_Collection_Handler()
        {
            if (cb_putTags_Ljava_util_Collection_ == null)
                cb_putTags_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_PutTags_Ljava_util_Collection_));
            return cb_putTags_Ljava_util_Collection_;
        }

        /// <summary>
        /// Callback for putTags; the collection reference belongs to the Java caller.
        /// </summary>
        static void n_PutTags_Ljava_util_Collection_(IntPtr jnienv, IntPtr native__this, IntPtr native_tags)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the caller's Java collection without taking ownership before passing it to the
            // override.
            var tags = JavaCollection<string>.FromJniHandle(native_tags, JniHandleOwnership.DoNotTransfer);
            self.PutTags(tags);
        }

        [Register("putTags", "(Ljava/util/Collection;)V", "GetPutTags_Ljava_util_Collection_Handler")]
        public virtual unsafe void PutTags(ICollection<string> tags)
        {
            // Converts the managed collection into a Java collection local reference that this
            // method owns.
            IntPtr native_tags = JavaCollection<string>.ToLocalJniHandle(tags);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_tags);
                _members.InstanceMethods.InvokeVirtualVoidMethod("putTags.(Ljava/util/Collection;)V", this, args);
            }
            finally
            {
                // Frees the collection reference created above, whether or not the call succeeded.
                JNIEnv.DeleteLocalRef(native_tags);
                // Keeps the managed collection reachable until the Java call has finished with it.
                System.GC.KeepAlive(tags);
            }
        }

        static Delegate GetPutType_IHandler()
        {
            if (cb_putType_I == null)
                cb_putType_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_PutType_I));
            return cb_putType_I;
        }

        /// <summary>
        /// The type value crosses from Java as an int, so only the peer lookup is needed.
        /// </summary>
        static void n_PutType_I(IntPtr jnienv, IntPtr native__this, int type)
        {
            var self = Java.Lang.Object.GetObject<BranchLinkData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.PutType(type);
        }

        [Register("putType", "(I)V", "GetPutType_IHandler")]
        public virtual unsafe void PutType(int type)
        {
            // Passed by value in a one-slot argument array, like PutDuration.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(type);
            _members.InstanceMethods.InvokeVirtualVoidMethod("putType.(I)V", this, args);
        }
    }
}
