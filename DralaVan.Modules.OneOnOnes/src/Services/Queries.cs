/*
 * Builds the GraphQL requests for the one-on-one module. Each is a static factory returning a
 * GraphQLRequest with the query text, an operation name and, where needed, a Variables object;
 * nothing is sent here. The detail query splices a shared selection fragment into its text, while
 * the list, mutation and current-user requests carry their own inline selections. Each member name
 * in an anonymous Variables object has to equal a $variable in the query text. OperationName has
 * to equal the name after query or mutation, or the server cannot bind them.
 */
using GraphQL;
using DralaVan.Modules.OneOnOnes.Models;
using System.Collections.Generic;

namespace DralaVan.Modules.OneOnOnes.Services
{
    /// <summary>
    /// In the fragment, range notes alias answer as answerIndex, so their value does not share the
    /// response key answer with text notes in the same selection. GraphQL requires fields that
    /// share a response key to be mergeable, and the alias keeps the two apart. Consumers read a
    /// range value from answerIndex. In previousNotes the option pk is aliased id, so those options
    /// arrive keyed id rather than pk.
    /// </summary>
    public class Queries
    {
        /// <summary>
        /// Selection set for a full one-on-one: scheduling, permission flags, attachments, people,
        /// recurrence, template and question set. It has no enclosing braces, so it only works
        /// spliced inside an object selection, as GetOneOnOneDetailsQuery does. Connections are
        /// capped: 50 attachments, 80 typed questions, 2 notes and 2 previous notes per question,
        /// and 50 choices per previous multi-option note. Items past a cap are not returned. Inline
        /// fragments request range fields, multi-option fields and shared interface fields only on
        /// the node types that declare them.
        /// </summary>
        private static readonly string _oneOnOneFragment = @"
        pk
        url
        name
        startTime
        endTime
        conferenceLink
        created
        canDelete
        canChange
        canBeCompletedBy
        canBeUncompletedBy
        canComplete
        canUncomplete
        canBeFinalized
        completedDatetime
        canChangeVisibilitySettings
        deleted
        editableBy
        hasTemplate
        snapshot {
            id
            pk
            forUser {
                id
                fullName
            }
            snapshotGroup {
                id
                title
            }
        }
        attachments(first: 50) {
            edges {
                node {
                    id
                    pk
                    url
                    fileName
                    mimetype
                    fromTemplate
                    downloadUrl
                    canDelete
                    canChange
                    creator{
                        pk
                        fullName
                    }
                }
            }
        }
        adminsCanView
        managersCanView
        managementTreesCanView
        creatorNotesShared
        targetNotesShared
        facilitator {
            pk
            fullName
            profileUrl
            profileImageUrl
            url
            user {
                pk
                firstName
                lastName
                url
                email
            }
        }
        participant {
            pk
            fullName
            profileUrl
            profileImageUrl
            url
            user {
                pk
                firstName
                lastName
                url
                email
            }
            position
        }
        rrule {
            pk
            duration
            frequency
            startDatetime
            startTime
            timezone
            syncError
        }
        rruleSequenceNumber
        scheduledBy {
            pk
        }
        status
        template {
            pk
            description
            name
            url
            globalTemplate
            oneononeEditableBy
            oneononeCanBeCompletedBy
            oneononeCanBeUncompletedBy
            visibilityOptionsEditableBy
        }
        modified
        updatedTime
        questionSet {
            creator {
                pk
            }
            description
            canChange
            typedQuestions(first: 80) {
                edges {
                    node {
                        ... on OneOnOneRangeQuestionNode {
                            start
                            end
                            startText
                            endText
                        }
                        ... on OneOnOneMultiOptionQuestionNode {
                            singleChoice
                            options {
                                edges {
                                    node {
                                        pk
                                        title
                                    }
                                }
                            }
                        }
                        ... on OneOnOneQuestionInterface {
                            modified
                            type
                            pk
                            title
                            state
                            copiedFrom {
                                ... on OneOnOneQuestionInterface {
                                    pk
                                }
                            }
                            creator {
                                pk
                            }
                            created
                            isEditable
                            description
                            notes(first: 2) {
                                edges {
                                    node {
                                        ... on OneOnOneNoteInterface {
                                            pk
                                            modified
                                            creator {
                                                pk
                                                url
                                            }
                                        }
                                        ... on OneOnOneTextNoteNode {
                                            answer
                                        }
                                        ... on OneOnOneRangeNoteNode {
                                            answerIndex: answer
                                        }
                                        ... on OneOnOneMultiOptionNoteNode {
                                            choices {
                                                edges {
                                                    node {
                                                        option {
                                                            pk
                                                            title
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            previousNotes(first: 2) {
                                edges {
                                    node {
                                        ... on OneOnOneNoteInterface {
                                            modified
                                            creator {
                                                pk
                                                url
                                            }
                                        }
                                        ... on OneOnOneTextNoteNode {
                                            answer
                                        }
                                        ... on OneOnOneRangeNoteNode {
                                            answerIndex: answer
                                        }
                                        ... on OneOnOneMultiOptionNoteNode {
                                            choices(first: 50) {
                                                edges {
                                                    node {
                                                        option {
                                                            pk
                                                            title
                                                        }
                                                    }
                                                }
                                            }
                                            singleChoice
                                            options {
                                                id: pk
                                                title
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }";
        /// <summary>
        /// Requests the current user's profile fields. It takes no variables, so Variables stays
        /// unset.
        /// </summary>
        public static GraphQLRequest CurrentUserQuery()
        {
            return new GraphQLRequest
            {
                Query = @"
             query CurrentUser {
				currentUser {
					pk
                    hrisId
                    fullName
                    profileImageUrl
                    position
                    isManager
                    adminContentVisibility
                    timezone
				}
             }
			",
                OperationName = "CurrentUser",
            };
        }

        /// <summary>
        /// Lists one-on-ones with facilitator and participant summaries. The user argument is
        /// passed to the server as relatedTo. Status and user are float because the query declares
        /// $status: Float and $user: Float. All four variables are nullable in the query, but the
        /// value-type parameters always supply status, user and isScheduled, so only orderBy can go
        /// out as null.
        /// </summary>
        public static GraphQLRequest GetOneOnOneListQuery(float status, float user, bool isScheduled, string orderBy)
        {
            return new GraphQLRequest
            {
                Query = @"
             query GetOneOnOneList($status: Float, $user: Float, $isScheduled: Boolean, $orderBy: String) {
				oneonones(status: $status, relatedTo: $user, isScheduled: $isScheduled, orderBy: $orderBy) {
                     edges {
                        node {
                            pk
                            status
                            name
                            startTime
                            facilitator {
                                id
                                pk
                                fullName
                                profileImageUrl
                            }
                            participant {
                                id
                                pk
                                fullName
                                profileImageUrl
                            }
                        }
                    }
                }
            }
			",
                OperationName = "GetOneOnOneList",
                Variables = new
                {
                    status,
                    user,
                    orderBy,
                    isScheduled,
                },
            };
        }

        /// <summary>
        /// Fetches one one-on-one by key with the full shared fragment. $oneononeId is Int!, so a
        /// key must be sent, and the int parameter guarantees one.
        /// </summary>
        public static GraphQLRequest GetOneOnOneDetailsQuery(int oneononeId)
        {
            // This is an interpolated verbatim string, so GraphQL braces are doubled to {{ }} to
            // print as single braces. {_oneOnOneFragment} inserts the fragment text unchanged. The
            // fragment's own single braces are unaffected because they sit in the inserted value,
            // not in the format text.
            var query = $@"
                    query GetOneOnOneDetails($oneononeId: Int!) {{
                        oneonone(pk: $oneononeId) {{
                            {_oneOnOneFragment}
                        }}
                    }}
                    ";

            return new GraphQLRequest
            {
                Query = query,
                OperationName = "GetOneOnOneDetails",
                Variables = new
                {
                    oneononeId,
                },
            };
        }

        /// <summary>
        /// Replaces a one-on-one's agenda with the given OneOnOneAgendaInput, sent as $agenda of
        /// GraphQL type OneononeAgendaInput!, so agenda must not be null. The operation name
        /// PublishOneEditedOnOneAgenda differs from the method name but must match the mutation
        /// text. Only the updated name is selected back, so reading the new questions needs a
        /// separate GetOneOnOneDetailsQuery.
        /// </summary>
        public static GraphQLRequest PublishOneOnOneAgendaQuery(int pk, OneOnOneAgendaInput agenda)
        {
            return new GraphQLRequest
            {
                Query = @"
                mutation PublishOneEditedOnOneAgenda($pk:Int!, $agenda:OneononeAgendaInput!) {
                    updateOneononeAgenda(pk:$pk, agenda:$agenda) {
                         oneonone {
                            name
                                }
                            }
                        }
                ",
                OperationName = "PublishOneEditedOnOneAgenda",
                Variables = new
                {
                    pk,
                    agenda,
                },
            };
        }

        /// <summary>
        /// Marks a one-on-one final through finalizeOneonone, whose argument is named oneonone
        /// rather than pk. Only the pk is selected back, which is enough to confirm which record
        /// changed.
        /// </summary>
        public static GraphQLRequest FinalizeOneOnOne(int oneOnOneId)
        {
            return new GraphQLRequest
            {
                Query = @"
                mutation FinalizeOneOnOne($oneOnOneId:Int!) {
                    finalizeOneonone(oneonone:$oneOnOneId) {
                        oneonone {
                            pk
                        }
                    }
                }
                ",
                OperationName = "FinalizeOneOnOne",
                Variables = new
                {
                    oneOnOneId,
                },
            };
        }

        /// <summary>
        /// Saves answers for many questions of one one-on-one in a single bulkEditOneOnOneNotes
        /// call. $questionAndNotes is declared as a nullable list, so null or an empty list passes
        /// the declaration. Each entry's QuestionId names its question. The response lists each
        /// returned question's __typename and pk, which tells range, multi-option and other
        /// question kinds apart without a second query.
        /// </summary>
        public static GraphQLRequest SaveOneOnOneNotes(
            int oneOnOnePk,
            List<OneOnOneNotesInput> questionAndNotes)
        {
            return new GraphQLRequest
            {
                Query = @"
                mutation SaveOneOnOneNotes($oneOnOnePk:Int!, $questionAndNotes:[OneOnOneNotesInput]) {
                    bulkEditOneOnOneNotes(oneOnOnePk:$oneOnOnePk, questionAndNotes:$questionAndNotes) {
                        questions {
                            ... on OneOnOneQuestionInterface {
                                __typename
                                pk
                            }
                        }
                    }
                }",
                OperationName = "SaveOneOnOneNotes",
                Variables = new
                {
                    oneOnOnePk,
                    questionAndNotes,
                },
            };
        }

        /// <summary>
        /// Deletes a one-on-one. Single is a nullable Boolean in the query but is always sent here
        /// from the bool parameter. The mutation returns only an ok flag, the shape held by
        /// OneOnOneDeleteOutput.
        /// </summary>
        public static GraphQLRequest DeleteOneOnOneQuery(int pk, bool single)
        {
            return new GraphQLRequest
            {
                Query = @"
                mutation DeleteOneOnOne($pk:Int!, $single:Boolean) {
                    deleteOneonone(pk:$pk, single:$single) {
                         ok
                     }
                  }
                ",
                OperationName = "DeleteOneOnOne",
                Variables = new
                {
                    pk, single,
                },
            };
        }

        /// <summary>
        /// Moves a one-on-one to a new time. The id parameter binds to $id and is passed to the
        /// server as pk. StartTime is a string that must parse as the GraphQL DateTime scalar.
        /// Duration, scope and rrule are nullable in the query, but duration is a non-nullable int
        /// here, so it always goes out as a number and never as null. When an RruleInput is given,
        /// it is sent as the recurrence rule.
        /// </summary>
        public static GraphQLRequest RescheduleOneOnOneQuery(
            int id,
            string startTime,
            int duration,
            string scope,
            RruleInput rrule)
        {
            return new GraphQLRequest
            {
                Query = @"
                mutation RescheduleOneOnOne($id: Int!,  $startTime: DateTime, $duration: Int, $scope: String, $rrule: RruleInput) {
                    rescheduleOneonone(pk: $id,  startTime: $startTime, duration: $duration, scope: $scope, rrule: $rrule) {
                        oneonone {
                               pk
                            }
                        }
                    }
                ",
                OperationName = "RescheduleOneOnOne",
                Variables = new
                {
                    id, startTime, duration, scope, rrule,
                },
            };
        }

        /// <summary>
        /// Triggers the notification email for one one-on-one. The response nesting,
        /// sendNotificationEmail then ok, matches OneOnOneSendNotificationOutput, whose
        /// SendNotificationEmail.Ok holds the flag.
        /// </summary>
        public static GraphQLRequest SendNotificationEmail(int id)
        {
            return new GraphQLRequest
            {
                Query = @"
                mutation SendNotificationEmail($id: Int!) {
                  sendNotificationEmail(pk: $id) {
                    ok
                  }
                }
                ",
                OperationName = "SendNotificationEmail",
                Variables = new
                {
                   id,
                },
            };
        }
    }
}
