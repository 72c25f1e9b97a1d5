/*
 * Labels nine of the section kinds a protocol can carry.
 */
namespace Portal.Api.pvt
{
    enum MESSTYPE
    {
        P_ALARM,
        P_DBUPDATE,
        P_LOGIN,
        P_COMMAND,
        P_DBSEARCH,
        P_LUCENE,
        P_TRANSACK,
        P_DOMAIN,
        P_ERROR
    }
}
