/*
 * Declares an action queue interface and two parameterless void delegate types.
 */
namespace NorvoFen.Main.Main.MainWindow
{
  internal interface IIdleQueueProcessor
  {
    void Enqueue(IdleQueueAction action);
  };

  internal delegate void IdleQueueAction();
  internal delegate void GuiTimerAction();

}
