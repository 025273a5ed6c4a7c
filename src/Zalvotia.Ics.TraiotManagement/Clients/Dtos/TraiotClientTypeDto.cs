/*
 * Editable name and remark of a client type, plus the Id that serves as its database key.
 */
using System;

namespace Zalvotia.Ics.TraiotManagement.Clients.Dtos
{
    public class CreateUpdateTraiotClientTypeDto
    {
        public string Name { get; set; }

        public string Remark { get; set; }
    }

    public class TraiotClientTypeDto : CreateUpdateTraiotClientTypeDto
    {
        public Guid Id { get; set; }
    }
}
