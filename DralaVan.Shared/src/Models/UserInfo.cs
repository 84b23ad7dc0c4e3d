/*
 * Maps a user's identity and session fields from camelCase JSON keys: ids, names, email, a master
 * session id, an expiration date kept as a string, and a timeout as an int.
 */
using Newtonsoft.Json;

namespace DralaVan.Shared.Models;

public class UserInfo
{
	[JsonProperty("userId")]
	public string UserId { get; set; }

	[JsonProperty("firstName")]
	public string FirstName { get; set; }

	[JsonProperty("lastName")]
	public string LastName { get; set; }

	[JsonProperty("emailAddress")]
	public string EmailAddress { get; set; }

	[JsonProperty("masterSessionId")]
	public string MasterSessionId { get; set; }

	[JsonProperty("absoluteExpirationDate")]
	public string AbsoluteExpirationDate { get; set; }

	[JsonProperty("timeOut")]
	public int TimeOut { get; set; }

	[JsonProperty("activeEmployee")]
	public string ActiveEmployee { get; set; }

	/// <summary>
	/// The JSON key differs from the property name, so a search for IsBrideLor will not find this
	/// key in the payload.
	/// </summary>
	[JsonProperty("isZallaria")]
	public bool IsBrideLor { get; set; }

	[JsonProperty("username")]
	public string Username { get; set; }
}
