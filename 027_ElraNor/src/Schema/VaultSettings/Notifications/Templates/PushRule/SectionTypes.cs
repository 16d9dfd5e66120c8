/*
 * Lists the sections a push notification template can contain. For every section it shares with
 * the email-rule enum, it uses the same member name, integer value and JsonConfEditor metadata. It
 * holds 39 members: the general prolog and epilog, the event Subject and Message pairs from 6
 * through 39, and the group from 46 to 48. The digest sections 2 to 5 and the values 40 to 45 are
 * left out, so the numbering has two gaps, and a value cast from the email enum can land on a
 * number with no name.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Common;
using Newtonsoft.Json;

namespace ElraNor.Schema.VaultSettings.Notifications.Templates.PushRule
{
	/// <summary>
	/// Values match the email-rule enum instead of being renumbered to close the gaps, so a
	/// section's integer means the same in both lists; for example, EventStateChangedMessage is 37
	/// in each. Casting an email value such as DigestMessageSubject, which is 2, to this type
	/// compiles and runs. The result has no name, so Enum.IsDefined returns false for it and
	/// ToString returns "2".
	/// </summary>
	public enum SectionTypes
	{
		/// <summary>
		/// As in the email list, each ResourceIdPrefix is Section_Types_NotificationTemplates plus
		/// the member name, and Label and HelpText are the same on every member.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesMessageEpilog")]
		MessageEpilog = 0,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesMessageProlog")]
		MessageProlog = 1,
		/// <summary>
		/// The jump from 1 to 6 skips the four digest numbers. A push-only section should not take
		/// any value from 2 to 5, or the same number would name different sections in the two
		/// enums.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventFileAccessedSubject")]
		EventFileAccessedSubject = 6,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventFileAccessedMessage")]
		EventFileAccessedMessage = 7,
		/// <summary>
		/// From here through 39, the Subject sits on the even value and its Message on the
		/// following odd value, the same pairing the email enum uses.
		/// </summary>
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
		/// The jump from 39 to 46 skips the password reset and conflict sections, which exist only
		/// in the email list. From 46 the even Subject, odd Message pairing resumes.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventUserMentionedInDocumentCommentSubject")]
		EventUserMentionedInDocumentCommentSubject = 46,
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventUserMentionedInDocumentCommentMessage")]
		EventUserMentionedInDocumentCommentMessage = 47,
		/// <summary>
		/// EventApprovalAssignmentMessage has no Subject member here either, which matches the
		/// email list, so 48 stands alone at the end.
		/// </summary>
		[JsonConfEditor(Label = "$$$__Label", HelpText = "$$$__HelpText", ResourceIdPrefix = "Section_Types_NotificationTemplatesEventApprovalAssignmentMessage")]
		EventApprovalAssignmentMessage = 48,
	}
}
