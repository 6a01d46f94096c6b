/*
 * Declares an empty base class that BaseDto derives from, adding no members.
 */
namespace Landanor.ApiClient.Dto;

public class ZalbenoDto
{
}
