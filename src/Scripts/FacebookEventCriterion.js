(function () {
    dojo.require('dojo.data.ItemFileReadStore');
    return {
        // Called by the visitor-group editor once the model's widgets exist: fills the EventName
        // picker with the configured account's events and keeps the event already chosen.
        uiCreated: function (namingContainer, settings) {
            var eventName = dijit.byId(namingContainer + 'EventName');
            dojo.xhrGet({
                url: '/FacebookEventCriterion/GetAllEvents',
                handleAs: 'json',
                load: function (result) {
                    var chosen = eventName.get('value');
                    eventName.set('searchAttr', 'label');
                    eventName.set('store', new dojo.data.ItemFileReadStore({ data: { identifier: 'value', label: 'label', items: result.options } }));
                    eventName.set('value', chosen);
                }
            });
        }
    };
})();
