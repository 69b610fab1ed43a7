/*
 * Registration input checked by data annotations: the user name and password are required and at
 * most 32 characters, and the email is optional but format-checked.
 */
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Base.Model.Dto.Sys;

public class RegisterInput
{
    [Required] [StringLength(32)] public string UserName { get; set; }

    [EmailAddress] [StringLength(255)] public string EmailAddress { get; set; }

    [Required]
    [StringLength(32)]
    [DataType(DataType.Password)]
    public string Password { get; set; }
}
