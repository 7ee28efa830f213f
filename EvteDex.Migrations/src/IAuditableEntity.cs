/*
 * Contract for entities that record who created and modified them and when; DateModified may be
 * null while DateCreated may not.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Migrations;

public interface IAuditableEntity
{
    [StringLength(50)]
    string CreatedBy { get; set; }
    [StringLength(50)]
    string ModifiedBy { get; set; }
    DateTime DateCreated { get; set; }
    DateTime? DateModified { get; set; }
}
