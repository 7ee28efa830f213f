/*
 * Gives each derived entity an int primary key that only derived types can assign.
 */
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Migrations
{
    public abstract class BaseEntity
    {
        [Key]
        [Required]
        public virtual int Id { get; protected set; }
    }
}
