/// <summary>
/// Why the social service refused a request, as its error code; each name is the key of the
/// text shown for it.
/// </summary>
internal enum SocialErrorReason
{
	STR_SOCIAL_REASON_USER_IS_SELF,
	STR_SOCIAL_REASON_UNEXPECTED_ERROR
}
