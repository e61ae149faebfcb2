/*
 * When executed, shows one fixed StringTable2 string through the injected MessageService. It takes
 * no payload, and MessageService must be injected before Execute.
 */
using Svelto.Command;
using Svelto.IoC;

internal sealed class ShowTextCommand : ICommand
{
    [Inject]
    internal MessageService MessageService
    {
        private get
        {
            return this.messageService;
        }

        set
        {
            this.messageService = value;
        }
    }

    private MessageService messageService;

    public void Execute()
    {
        this.MessageService.ShowMessage(StringTable2.GetString(302697070));
    }
}
