// Stand-in for GraphQL.Primitives' GraphQLRequest: as in the library, the request is a dictionary
// of its wire fields (query, operationName, variables), so any JSON serializer writes the
// standard GraphQL request body.
namespace GraphQL
{
    public class GraphQLRequest : Dictionary<string, object>
    {
        public const string QUERY_KEY = "query";
        public const string OPERATION_NAME_KEY = "operationName";
        public const string VARIABLES_KEY = "variables";

        public GraphQLRequest() { }

        public GraphQLRequest(string query, object variables = null, string operationName = null)
        {
            Query = query;
            Variables = variables;
            OperationName = operationName;
        }

        public string Query
        {
            get => TryGetValue(QUERY_KEY, out var value) ? value as string : null;
            set => this[QUERY_KEY] = value;
        }

        public string OperationName
        {
            get => TryGetValue(OPERATION_NAME_KEY, out var value) ? value as string : null;
            set => this[OPERATION_NAME_KEY] = value;
        }

        public object Variables
        {
            get => TryGetValue(VARIABLES_KEY, out var value) ? value : null;
            set => this[VARIABLES_KEY] = value;
        }
    }
}
