/*
 * Lists every section of an email notification template as a named integer and attaches
 * JsonConfEditor metadata to each one. The members run without gaps from 0 to 48. The general
 * prolog and epilog come first, then the digest sections, then a Subject and Message pair for each
 * event kind, and last a single Message with no Subject partner. The push-rule enum of the same
 * name reuses these names and numbers for the sections it shares, so the two lists line up by
 * value.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Common;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Notifications.Templates.EmailRule
{
	/// <summary>
	/// Each member's value is written out, and that matters when adding one. A member inserted
	/// without a value takes the previous value plus one, so one placed after MessageEpilog would
	/// become 1 and silently share that number with MessageProlog. Renumbering an existing member
	/// changes which name any stored integer decodes to. For shared names it also breaks the match
	/// with the PushRule enum, so a new section should take 49 or higher.
	/// </summary>
	public enum SectionTypes
	{
		/// <summary>
		/// Every attribute in this enum has the same Label and HelpText values and differs only in
		/// ResourceIdPrefix. That prefix is always Section_Types_NotificationTemplates followed by
		/// the member name, so EventRollbackSubject pairs with
		/// Section_Types_NotificationTemplatesEventRollbackSubject. A new member should follow the
		/// same pattern.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesMessageEpilog")]
		MessageEpilog = 0,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesMessageProlog")]
		MessageProlog = 1,
		/// <summary>
		/// Values 2 to 5 are the digest sections. They exist only in this enum, and the PushRule
		/// enum leaves these four numbers unused.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesDigestMessageSubject")]
		DigestMessageSubject = 2,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesDigestMessageAdditionalProlog")]
		DigestMessageAdditionalProlog = 3,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesDigestMessageSeparator")]
		DigestMessageSeparator = 4,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesDigestMessageAdditionalEpilog")]
		DigestMessageAdditionalEpilog = 5,
		/// <summary>
		/// From 6 upward, the event sections come in pairs: the even value is the Subject and the
		/// next odd value is its Message. For example, EventCheckInSubject is 16 and
		/// EventCheckInMessage is 17. Any code that finds one from the other by adding or
		/// subtracting one depends on this pairing holding through 47.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventFileAccessedSubject")]
		EventFileAccessedSubject = 6,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventFileAccessedMessage")]
		EventFileAccessedMessage = 7,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventObjectChangedSubject")]
		EventObjectChangedSubject = 8,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventObjectChangedMessage")]
		EventObjectChangedMessage = 9,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventNewObjectSubject")]
		EventNewObjectSubject = 10,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventNewObjectMessage")]
		EventNewObjectMessage = 11,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventRollbackSubject")]
		EventRollbackSubject = 12,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventRollbackMessage")]
		EventRollbackMessage = 13,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventCheckOutSubject")]
		EventCheckOutSubject = 14,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventCheckOutMessage")]
		EventCheckOutMessage = 15,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventCheckInSubject")]
		EventCheckInSubject = 16,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventCheckInMessage")]
		EventCheckInMessage = 17,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventCheckOutUndoSubject")]
		EventCheckOutUndoSubject = 18,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventCheckOutUndoMessage")]
		EventCheckOutUndoMessage = 19,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventObjectDeletedSubject")]
		EventObjectDeletedSubject = 20,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventObjectDeletedMessage")]
		EventObjectDeletedMessage = 21,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventObjectVersionDestroyedSubject")]
		EventObjectVersionDestroyedSubject = 22,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventObjectVersionDestroyedMessage")]
		EventObjectVersionDestroyedMessage = 23,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventObjectDestroyedSubject")]
		EventObjectDestroyedSubject = 24,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventObjectDestroyedMessage")]
		EventObjectDestroyedMessage = 25,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventCheckInRequestSubject")]
		EventCheckInRequestSubject = 26,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventCheckInRequestMessage")]
		EventCheckInRequestMessage = 27,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventAssignmentSubject")]
		EventAssignmentSubject = 28,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventAssignmentMessage")]
		EventAssignmentMessage = 29,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventAssignmentCompletedSubject")]
		EventAssignmentCompletedSubject = 30,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventAssignmentCompletedMessage")]
		EventAssignmentCompletedMessage = 31,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventAssignmentApprovedSubject")]
		EventAssignmentApprovedSubject = 32,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventAssignmentApprovedMessage")]
		EventAssignmentApprovedMessage = 33,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventAssignmentRejectedSubject")]
		EventAssignmentRejectedSubject = 34,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventAssignmentRejectedMessage")]
		EventAssignmentRejectedMessage = 35,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventStateChangedSubject")]
		EventStateChangedSubject = 36,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventStateChangedMessage")]
		EventStateChangedMessage = 37,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventMatchesFilterSubject")]
		EventMatchesFilterSubject = 38,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventMatchesFilterMessage")]
		EventMatchesFilterMessage = 39,
		/// <summary>
		/// PasswordReset at 40 and 41 keeps the Subject and Message pairing but has no Event prefix
		/// in either its name or its resource id. This pair and the conflict pairs at 42 to 45 do
		/// not appear in the PushRule enum.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesPasswordResetSubject")]
		PasswordResetSubject = 40,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesPasswordResetMessage")]
		PasswordResetMessage = 41,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventConflictResolvedSubject")]
		EventConflictResolvedSubject = 42,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventConflictResolvedMessage")]
		EventConflictResolvedMessage = 43,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventConflictingChangesDiscardedSubject")]
		EventConflictingChangesDiscardedSubject = 44,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventConflictingChangesDiscardedMessage")]
		EventConflictingChangesDiscardedMessage = 45,
		/// <summary>
		/// 46 and 47 resume the pairing after the range the push list skips, and they appear there
		/// with the same numbers.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventUserMentionedInDocumentCommentSubject")]
		EventUserMentionedInDocumentCommentSubject = 46,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventUserMentionedInDocumentCommentMessage")]
		EventUserMentionedInDocumentCommentMessage = 47,
		/// <summary>
		/// 48 is the last value and the only Message without a Subject partner. A next pair would
		/// therefore start at 49 and put its Subject on an odd value, which breaks the even
		/// Subject, odd Message pattern above.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventApprovalAssignmentMessage")]
		EventApprovalAssignmentMessage = 48,
	}
}
