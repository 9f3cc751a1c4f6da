/*
 * Builds a request that sends a room's participant list, with the room number in the path.
 */
using System.Collections.Generic;
using System.Linq;

namespace Conference.Models
{
    internal class ParticipantsRequestContext : RequestBase
    {
        public ParticipantsRequestContext(int roomNo, IEnumerable<string> participants)
        {
            Kind = (HttpMethod)ConstantTable.Get(1197);
            Accept = "application/json";
            ContentType = "application/json";
            ResourcePath = string.Format(StringTable.Get(2700), roomNo);

            // ToList enumerates the sequence right away and stores a separate list; a null
            // sequence throws.
            Payload[StringTable.Get(2759)] = participants.ToList();
        }
    }
}
