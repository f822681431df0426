namespace UCCollaborationLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <remarks>
    /// The CoClass AutomationClass.
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E45FB8A0-6716-4F0F-A4F0-220C3DEB7337")]
    [ComImport()]
    public class AutomationClass : IAutomation, Automation
    {
        
        /// <summary>
        /// LaunchAddContactWizard method implementation.
        /// </summary>
        /// <param name="@_contactEmail">[In, Optional] Void* value.</param>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LaunchAddContactWizard([In] [MarshalAs(UnmanagedType.BStr)] string @_contactEmail="0");
        
        /// <summary>
        /// StartConversation method implementation.
        /// </summary>
        /// <param name="@_conversationModes">[In] Void* value.</param>
        /// <param name="@_participantUris">[In] Void* value.</param>
        /// <param name="@_contextTypes">[In] Void* value.</param>
        /// <param name="@_contextDatas">[In] Void* value.</param>
        /// <returns>A UCCollaborationLib.ConversationWindow object.</returns>
        [DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ConversationWindow StartConversation([In] [ComAliasName("UCCollaborationLib.AutomationModalities")] AutomationModalities @_conversationModes, [In] string[] @_participantUris, [In] AutomationModalitySettings[] @_contextTypes, [In] object[] @_contextDatas);
        
        /// <summary>
        /// JoinConference method implementation.
        /// </summary>
        /// <param name="@_conferenceUrl">[In] Void* value.</param>
        /// <returns>A UCCollaborationLib.ConversationWindow object.</returns>
        [DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ConversationWindow JoinConference([In] [MarshalAs(UnmanagedType.BStr)] string @_conferenceUrl);
        
        /// <summary>
        /// StartConversationEx method implementation.
        /// </summary>
        /// <param name="@_conversationModes">[In] Void* value.</param>
        /// <param name="@_participantUris">[In] Void* value.</param>
        /// <param name="@_contextTypes">[In] Void* value.</param>
        /// <param name="@_contextDatas">[In] Void* value.</param>
        /// <param name="@_callback">[In, Optional] Void* value.</param>
        /// <param name="@_state">[In, Optional] Void* value.</param>
        /// <returns>A UCCollaborationLib.AsynchronousOperation object.</returns>
        [DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AsynchronousOperation StartConversationEx([In] [ComAliasName("UCCollaborationLib.AutomationModalities")] AutomationModalities @_conversationModes, [In] string[] @_participantUris, [In] AutomationModalitySettings[] @_contextTypes, [In] object[] @_contextDatas, [In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object @_callback, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object @_state);
        
        /// <summary>
        /// JoinConferenceEx method implementation.
        /// </summary>
        /// <param name="@_conferenceUrl">[In] Void* value.</param>
        /// <param name="@_parentHWND">[In, Optional] Void* value.</param>
        /// <param name="@_callback">[In, Optional] Void* value.</param>
        /// <param name="@_state">[In, Optional] Void* value.</param>
        /// <returns>A UCCollaborationLib.AsynchronousOperation object.</returns>
        [DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AsynchronousOperation JoinConferenceEx([In] [MarshalAs(UnmanagedType.BStr)] string @_conferenceUrl, [In] [Optional] [DefaultParameterValue(0)] [ComAliasName("UCCollaborationLib.LONG_PTR")] int @_parentHWND, [In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object @_callback, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object @_state);
        
        /// <summary>
        /// GetConversationWindow method implementation.
        /// </summary>
        /// <param name="@_conversation">[In] Void* value.</param>
        /// <returns>A UCCollaborationLib.ConversationWindow object.</returns>
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ConversationWindow GetConversationWindow([In] [MarshalAs(UnmanagedType.Interface)] Conversation @_conversation);
    }
}
