/*
 * Public class with no members; the backend's GetSystemInfo takes it by ref.
 */
namespace rfid.api
{
    public class SystemInfo
    {
    }
}
