/*
 * Pairs an id with a display name and an icon.
 */
using System;

namespace RALNOZA.Base.Model.Dto;

public class ProvidesDto
{
    public string Name { get; set; }
    
    public Guid Id { get; set; }
    
    public string Icon { get; set; }
}
