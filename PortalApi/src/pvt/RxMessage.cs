/*
 * Sorts a received protocol object by which of its sections is set. It records that kind in type
 * and lifts the section's error into err for the caller.
 */
namespace Portal.Api.pvt
{
    class RxMessage
    {
        public error err;
        public protocol obj;
        /// <summary>
        /// Stays P_ALARM with a null err when none of the checked sections is set, so an
        /// unrecognised protocol looks like an alarm without an error.
        /// </summary>
        public MESSTYPE type = MESSTYPE.P_ALARM;

        public RxMessage(protocol protocolObject)
        {
            obj = protocolObject;

            // Checks run in a fixed order and the first non-null section wins, so a protocol with
            // both alarm and dbupdate set is typed P_ALARM. A null protocolObject throws here.
            if (protocolObject.alarm != null)
            {

                type = MESSTYPE.P_ALARM;
                err = protocolObject.alarm.error;

            }
            else if (protocolObject.dbupdate != null)
            {

                type = MESSTYPE.P_DBUPDATE;
                err = protocolObject.dbupdate.error;

            }
            else if (protocolObject.apilogin != null)
            {

                type = MESSTYPE.P_LOGIN;
                err = protocolObject.apilogin.error;

            }
            else if (protocolObject.command != null)
            {

                type = MESSTYPE.P_COMMAND;
                err = protocolObject.command.error;

            }
            else if (protocolObject.dbsearch != null)
            {

                type = MESSTYPE.P_DBSEARCH;
                err = protocolObject.dbsearch.error;

            }
            else if (protocolObject.luceneSearch != null)
            {
                type = MESSTYPE.P_LUCENE;
                err = protocolObject.luceneSearch.error;
            }
            else if (protocolObject.transaction != null)
            {

                // No error is read for transactions, so err stays null.
                type = MESSTYPE.P_TRANSACK;
            }
            else if (protocolObject.domain != null)
            {
                type = MESSTYPE.P_DOMAIN;
                err = protocolObject.domain.error;
            }
            else if (protocolObject.error != null)
            {
                type = MESSTYPE.P_ERROR;
                err = protocolObject.error;
            }


        }

        public error GetError()
        {
            return this.err;
        }
    }
}
