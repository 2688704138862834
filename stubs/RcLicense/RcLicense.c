/* Stand-in for RcLicense.dll, the native licence checker of ObleTia WelnoRex, which is absent here.
 * It answers the three calls of the licence client service (001) and always refuses:
 * no user ID is of a licence type, none is a network licence, no licence is valid. */

int IsValidLicense(const char *userid, const char *password, const char *username)
{
    return 0;
}

int IsNetworkLicenseUserID(const char *userid)
{
    return 0;
}

int GetLicenseUserIDType(const char *userid)
{
    return 0;
}
