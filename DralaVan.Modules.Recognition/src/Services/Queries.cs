/*
 * Builds GraphQL requests for the recognition feature. Each static method returns a GraphQLRequest
 * whose Query text, OperationName and anonymous Variables object go to a GraphQL client. The
 * nested classes mirror the shapes of mutation responses for deserialization. No method sends
 * anything or keeps state, so calls can come in any order. Variable property names must match the
 * $-names declared in each query, because the anonymous object is serialized as the variables map.
 * Several queries select only totalCount from a connection to get counts without items, and
 * aliases such as name: fullName rename response fields.
 */
namespace DralaVan.Modules.Recognition.Services
{
    using GraphQL;
    using DralaVan.Modules.Recognition.Models;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The nested result classes are public, so callers can deserialize into
    /// Queries.LikeRecognitionResult and the others.
    /// </summary>
    public class Queries
    {

        /// <summary>
        /// Declares no variables, so the request carries only the query text and operation name.
        /// </summary>
        public static GraphQLRequest CurrentUserQuery()
        {

            return new GraphQLRequest
            {
                Query = @"
                 query CurrentUser {
				    currentUser {
					    pk, hrisId, fullName, profileImageUrl, position, isManager, adminContentVisibility
				    }
                 }
			    ",
                OperationName = "CurrentUser"
            };
        }

        /// <summary>
        /// One search string feeds both the profile search and the team-name filter, so a single
        /// request returns matching people and teams together. Profiles are capped at 10 results;
        /// teams have no limit in the query. exclude takes profile pk integers and excludeTeamIds
        /// takes team id strings, matching the [Int] and [String] variable types.
        /// </summary>
        public static GraphQLRequest GetUsersAndTeamsQuery(string search, List<int> exclude, List<string> excludeTeamIds)
        {

            return new GraphQLRequest
            {
                Query = @"
                    query GetUsersAndTeams($search: String, $exclude: [Int], $excludeTeamIds: [String]) {
                        profiles(search:$search, exclude:$exclude, first:10, activationState: 1) {
                            edges {
                                node {
                                    pk
                                    employeeId
                                    firstName
                                    lastName
                                    profileImageUrl
                                    position
                                    id
                                }
                            }
                        }
                        zallariaTeams(teamName:$search, excludeTeamIds:$excludeTeamIds) {
                            edges {
                                node {
                                    name
                                    clientId
                                    teamId
                                    photoUrl
                                }
                            }
                        }
                    }
			    ",
                OperationName = "GetUsersAndTeams",
                Variables = new { search, exclude, excludeTeamIds }
            };
        }

        /// <summary>
        /// Records a like for the recognition with the given pk. The response carries the new
        /// like's pk and the recognition's updated like totalCount, and LikeRecognitionResult reads
        /// the top-level createRecognitionLike object.
        /// </summary>
        public static GraphQLRequest LikeMutation(int pk)
        {
            return new GraphQLRequest
            {
                Query = @"
                    mutation LikeRecognition($pk: Int!) {
                      createRecognitionLike(pk: $pk) {
                        pk,
                        recognition {
                            pk,
                            likes {
                                totalCount
                            }
                        }
                      }
                    }
			    ",
                OperationName = "LikeRecognition",
                Variables = new { pk }
            };
        }

        /// <summary>
        /// Removes a like by recognition pk, not by like pk. As with LikeMutation, the response
        /// returns the recognition's updated like totalCount, but here it selects no pk of its own,
        /// only the nested recognition.
        /// </summary>
        public static GraphQLRequest UnlikeMutation(int recognitionPk)
        {
            return new GraphQLRequest
            {
                Query = @"
                    mutation UnlikeRecognition($recognitionPk: Int!) {
                      deleteRecognitionLike(recognitionPk: $recognitionPk) {
                        recognition {
                            pk,
                            likes {
                                totalCount
                            }
                         }
                      }
                    }
			    ",
                OperationName = "UnlikeRecognition",
                Variables = new { recognitionPk }
            };
        }

        /// <summary>
        /// Deletes a whole recognition and selects only a result field from the response.
        /// </summary>
        public static GraphQLRequest DeleteRecognition(int recognitionPk)
        {
            return new GraphQLRequest
            {
                Query = @"
                    mutation DeleteRecognition($recognitionPk: Int!) {
                      deleteRecognition(recognitionPk: $recognitionPk) {
                        result
                      }
                    }
			    ",
                OperationName = "DeleteRecognition",
                Variables = new { recognitionPk }
            };
        }

        /// <summary>
        /// Deserialization target for CreateRecognitionMutation's response. createRecognition wraps
        /// two lists of created recognitions, one for team recipients and one for individuals, and
        /// each entry holds only its pk.
        /// </summary>
        public class CreateRecognitionResult
        {
            public CreateRecognition CreateRecognition;
        }

        public class CreateRecognition
        {
            public List<BadgeRecipientNode> RecognitionsForTeams;
            public List<BadgeRecipientNode> RecognitionsForIndividuals;
        }

        /// <summary>
        /// A separate type from the BadgeRecipientNode used by DetailsRecognitionModel; it holds
        /// only the integer pk that the creation mutation selects.
        /// </summary>
        public class BadgeRecipientNode
        {
            public int Pk;
        }

        /// <summary>
        /// Shared response shape for the like, unlike, delete and comment mutations. Only a pk,
        /// typed as string, is mapped; other selected fields, such as nested recognition counts,
        /// are not read through these wrappers.
        /// </summary>
        public class RecognitionResult
        {
            public string pk;
        }

        /// <summary>
        /// Wraps the createRecognitionLike field of LikeMutation's response.
        /// </summary>
        public class LikeRecognitionResult
        {
            public RecognitionResult CreateRecognitionLike;
        }

        /// <summary>
        /// Wraps the deleteRecognitionLike field of UnlikeMutation's response.
        /// </summary>
        public class UnlikeRecognitionResult
        {
            public RecognitionResult DeleteRecognitionLike;
        }

        /// <summary>
        /// Wraps the deleteRecognition field of DeleteRecognition's response.
        /// </summary>
        public class DeleteRecognitionResult
        {
            public RecognitionResult DeleteRecognition;
        }

        /// <summary>
        /// Adds a comment to the recognition with the given pk. The response returns the new
        /// comment's pk, content and timestamp, the commenter's hrisId and fullName under the alias
        /// name, and the recognition's new comment totalCount. That is enough to show the comment
        /// and update the count without another query.
        /// </summary>
        public static GraphQLRequest CreateRecognitionComment(int pk, string comment)
        {
            return new GraphQLRequest
            {
                Query = @"
                    mutation CreateRecognitionComment($pk: Int!, $comment: String!) {
                      createRecognitionComment(pk: $pk, comment: $comment) {
                        pk,
                        content,
                        timestamp,
                        commenter {
                            hrisId,
                            name: fullName
                        },
                        recognition {
                            pk,
                            comments {
                                totalCount
                            }
                        }
                      }
                    }
			    ",
                OperationName = "CreateRecognitionComment",
                Variables = new { pk, comment }
            };
        }

        /// <summary>
        /// Reads only the created comment's pk from the createRecognitionComment field.
        /// </summary>
        public class CommentCreateRecognitionResult
        {
            public RecognitionResult CreateRecognitionComment;
        }

        /// <summary>
        /// Removes one comment, identified by the recognition's integer pk and the comment's pk as
        /// a string, matching the Int! and String! variable types. The response holds the
        /// recognition's comment totalCount after the deletion.
        /// </summary>
        public static GraphQLRequest DeleteRecognitionComment(int recognitionPk, string commentPk)
        {
            return new GraphQLRequest
            {
                Query = @"
                    mutation DeleteRecognitionComment($recognitionPk: Int!, $commentPk: String!) {
                      deleteRecognitionComment(recognitionPk: $recognitionPk, commentPk: $commentPk) {
                        recognition {
                            pk,
                            comments {
                                totalCount
                            }
                         }
                      }
                    }
			    ",
                OperationName = "DeleteRecognitionComment",
                Variables = new { recognitionPk, commentPk }
            };
        }

        /// <summary>
        /// Wraps the deleteRecognitionComment field of the comment deletion response.
        /// </summary>
        public class CommentDeleteRecognitionResult
        {
            public RecognitionResult DeleteRecognitionComment;
        }

        /// <summary>
        /// Fetches the current user and the recognitions matching pk in one request. recognitionPk
        /// is a float because the query declares $pk as Float!. The parameter names differ from the
        /// variable names, so the anonymous object renames them (likeOffset becomes offset_likes,
        /// and so on). Likes are requested with first: 1 only to read totalCount. Comments are
        /// paged with commentLimit as first and commentOffset as offset, and each comment brings
        /// its commenter profile, admin flag and edge cursor.
        /// </summary>
        public static GraphQLRequest GetRecognitionDetails(float recognitionPk, int likeOffset, int commentLimit, int commentOffset, bool includeTeamRecognitions)
        {

            return new GraphQLRequest
            {
                Query = @"
                    query GetRecognitions($pk: Float!, $offset_likes: Int, $limit_comments: Int, $offset_comments: Int, $includeTeamRecognitions: Boolean) {
                        currentUser{
                            pk,
                            hrisId,
                            name: fullName,
                            profileImageUrl,
                            isAdmin
                        }
                        recognitions(pk: $pk, includeTeamRecognitions: $includeTeamRecognitions) {
                            edges {
                                node {
                                    pk,
                                    message,
                                    url,
                                    awardedDate,
                                    canDelete,
                                    isLikedByUser,
                                    sender {
                                        pk,
                                        name: fullName,
                                        hrisId,
                                        profileImageUrl,
                                        isAdmin
                                    }
                                    badge {
                                      pk,
                                      name,
                                      url,
                                      creationDate,
                                      image
                                    }
                                    likes(first: 1, offset: $offset_likes, before: """", after: """") {                                       
                                        totalCount
                                    }
                                    comments(first: $limit_comments, offset: $offset_comments, before: """", after: """") {
                                        edges {
                                            node {
                                                pk,
                                                timestamp,
                                                content,
                                                commenter {
                                                    pk,
                                                    hrisId,
                                                    name: fullName,
                                                    profileImageUrl,
                                                    isAdmin                                                    
                                                }
                                                recognition {
                                                    pk
                                                }
                                            }
                                            cursor
                                        }
                                        totalCount
                                    }
                                }
                            }
                        }
                    }
			    ",
                OperationName = "GetRecognitions",
                Variables = new { pk = recognitionPk, offset_likes = likeOffset, limit_comments = commentLimit, offset_comments = commentOffset, includeTeamRecognitions = includeTeamRecognitions }
            };
        }

        /// <summary>
        /// Fetches further comments of one recognition by offset alone. Unlike
        /// GetRecognitionDetails, it sets no first limit and declares $pk as Int! rather than
        /// Float!, so callers pass an integer pk here. Each node has the same shape as in the
        /// details query, so both responses can be read the same way.
        /// </summary>
        public static GraphQLRequest GetRecognitionComments(int recognitionPk, int commentOffset)
        {

            return new GraphQLRequest
            {
                Query = @"
                    query GetRecognitionComments($pk: Int!, $offset_comments: Int) {
                        recognition(pk: $pk) {
                            comments(offset: $offset_comments, before: """", after: """") {
                                edges {
                                    node {
                                        pk,
                                        timestamp,
                                        content,
                                        commenter {
                                            pk,
                                            hrisId,
                                            name: fullName,
                                            profileImageUrl,
                                            isAdmin                                                    
                                        }
                                        recognition {
                                            pk
                                        }
                                    }
                                    cursor
                                }
                                totalCount
                            }
                        }
                    }
			    ",
                OperationName = "GetRecognitionComments",
                Variables = new { pk = recognitionPk, offset_comments = commentOffset }
            };
        }

        /// <summary>
        /// Creates recognitions for a badge across individual recipients (profile pk integers) and
        /// teams (team id strings). The anonymous object lists the variables in a different order
        /// from the parameters; that order does not matter because variables are matched by name.
        /// The response lists the pk of each recognition created for teams and for individuals,
        /// read through CreateRecognitionResult.
        /// </summary>
        public static GraphQLRequest CreateRecognitionMutation(int badge, string content,
                List<int> recipientIds, List<string> teamIds, bool quiet, bool notifyTeamMembers,
                bool notifyManager)
        {
            var query = @"
                    mutation createRecognition($badge:Int!, $content:String!, $recipientIds:[Int], $teamIds:[String], $quiet:Boolean, $notifyTeamMembers:Boolean, $notifyManager:Boolean) {
                        createRecognition(badge:$badge, content:$content, recipientIds:$recipientIds, teamIds:$teamIds, notifyManager:$notifyManager, quiet:$quiet, notifyTeamMembers:$notifyTeamMembers) {
                            recognitionsForTeams {
                                pk
                            }
                            recognitionsForIndividuals {
                                pk
                            }
                      }
                    }
                ";


            return new GraphQLRequest
            {
                Query = query,
                OperationName = "createRecognition",
                Variables = new { badge, content, recipientIds, teamIds, quiet, notifyManager, notifyTeamMembers }
            };
        }

        /// <summary>
        /// Pages the recognition feed together with the current user. The ordering is fixed in the
        /// query text as -awardedDate rather than passed as a variable. awardedDateLte caps
        /// awardedDate, so when the same cutoff is repeated across pages, recognitions awarded
        /// after it stay out of the set the offsets count against. The nullable bool filters map to
        /// nullable Boolean variables under renamed keys: isMe becomes recipientIsMe, isDept
        /// becomes recipientIsMyDepartments and isTeam becomes recipientIsMyTeams.
        /// </summary>
        public static GraphQLRequest GetAllRecognitionInfo(int recognitionOffset, int recognitionLimit, string awardedDateLte,
            bool? isMe, bool? isDept, bool? isTeam, bool? includeTeamRecognitions)
        {

            // Team recipients alias photoUrl to profileImageUrl, so user and team recipients
            // expose the same image field name, and recognitionWebViewUrl arrives as
            // recognitionUrl. userRecipients and teamRecipients each return at most 50 edges,
            // while totalCount reports the full number: 73 recipients give 50 edges and a
            // totalCount of 73. Likes and comments select only totalCount. The outer recognitions
            // connection also returns its totalCount for paging.
            return new GraphQLRequest
            {
                Query = @"
                    query GetAllRecognitionInfo($offset_recognitions: Int, 
                                        $limit_recognitions: Int,
                                        $awardedDateLte: String,
                                        $recipientIsMe: Boolean,
                                        $recipientIsMyDepartments: Boolean,
                                        $recipientIsMyTeams: Boolean,
                                        $includeTeamRecognitions: Boolean) {
                        currentUser{
                            pk,
                            hrisId,
                            name: fullName,
                            profileImageUrl,
                            isAdmin
                        }
                        recognitions(first: $limit_recognitions, 
                                        orderBy:""-awardedDate"",
                                        offset: $offset_recognitions,
                                        awardedDate_Lte: $awardedDateLte,
                                        recipientIsMe: $recipientIsMe,
                                        recipientIsMyDepartments: $recipientIsMyDepartments,
                                        recipientIsMyTeams: $recipientIsMyTeams,
                                        includeTeamRecognitions: $includeTeamRecognitions) {
                            edges {
                                node {
                                    pk,
                                    message,                                    
                                    parsedMessage,
                                    recognitionUrl: recognitionWebViewUrl,
                                    url,
                                    awardedDate,
                                    canDelete,
                                    isLikedByUser,
                                    quiet,
                                    userRecipients(first: 50) {
                                        totalCount
                                        edges {
                                          node {
                                            pk
                                            recipient {
                                                pk,
                                                name: fullName,
                                                hrisId,
                                                profileImageUrl,
                                                isAdmin
                                            }
                                          }
                                        }
                                      }
                                    teamRecipients(first: 50) {
                                        totalCount
                                        edges {
                                          node {
                                            pk
                                            teamId
                                            name
                                            profileImageUrl: photoUrl
                                          }
                                        }
                                      }            
                                    sender {
                                        pk,
                                        name: fullName,
                                        hrisId,
                                        profileImageUrl,
                                        isAdmin
                                    }
                                    badge {
                                      pk,
                                      name,
                                      url,
                                      creationDate,
                                      image
                                    }
                                    likes(last: 1, offset: 0, before: """", after: """") {                                       
                                        totalCount
                                    }
                                    comments(last: 1, offset: 0, before: """", after: """") {
                                        totalCount
                                    }
                                }
                            }
                            totalCount
                        }
                    }
			    ",
                OperationName = "GetAllRecognitionInfo",
                Variables = new
                {
                    offset_recognitions = recognitionOffset,
                    limit_recognitions = recognitionLimit,
                    awardedDateLte,
                    recipientIsMe = isMe,
                    recipientIsMyDepartments = isDept,
                    recipientIsMyTeams = isTeam,
                    includeTeamRecognitions
                }
            };
        }

        /// <summary>
        /// Holds the count-only query for recognitions awarded on or after a given date.
        /// </summary>
        public class RecognitionOverviewQueries
        {
            /// <summary>
            /// Counts recognitions whose awardedDate is on or after awardedDateGte, and besides the
            /// total selects only currentUser's pk. The variable is required (String!). The
            /// trailing commas in the query text are ignored, because GraphQL treats commas as
            /// whitespace.
            /// </summary>
            public static GraphQLRequest RecognitionsSinceLastLogin(string awardedDateGte)
            {

                var query = @"
                    query RecognitionsSinceLastLogin(
                      $awardedDate_Gte: String!,
                    ) {
                      currentUser { pk }
                      recognitions(
                        awardedDate_Gte: $awardedDate_Gte,
                      ) {
                        totalCount
                      },
                    }
                ";

                // The anonymous property is named awardedDate_Gte to match the declared
                // $awardedDate_Gte, not the C# parameter name.
                return new GraphQLRequest
                {
                    Query = query,
                    OperationName = "RecognitionsSinceLastLogin",
                    Variables = new { awardedDate_Gte = awardedDateGte }
                };
            }
        }
    }
}
