/*
 * Logging contract with information and warning calls that each take a message and format
 * arguments.
 */
namespace EvteDex.Migrations.Interfaces;
public interface IAppLogger<T>
{
  void LogInformation(string message, params object[] args);

  void LogWarning(string message, params object[] args);
}
