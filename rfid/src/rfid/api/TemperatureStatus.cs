/*
 * Public class with no members, passed by ref to the backend's GetTemperatureStatus.
 */
namespace rfid.api
{
    public class TemperatureStatus
    {
    }
}
