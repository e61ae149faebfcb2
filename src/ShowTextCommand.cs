using Svelto.Command;
using Svelto.IoC;

internal sealed class ShowTextCommand : ICommand
{
    [Inject]
    internal cgw MessageService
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

    private cgw messageService;

    public void Execute()
    {
        this.MessageService.abzf(StringTable2.GetString(302697070));
    }
}
