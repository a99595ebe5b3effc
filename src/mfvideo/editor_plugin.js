// TinyMCE 4 plugin: inserts a video's URL as an iframe.
tinymce.PluginManager.add('lornerixvideo', function (editor) {
    editor.addButton('btnLornerixVideo', {
        icon: 'media',
        onclick: function () {
            editor.windowManager.open({
                title: 'Insert video',
                body: [{ type: 'textbox', name: 'url', label: 'URL' }],
                onsubmit: function (e) {
                    if (e.data.url) editor.insertContent(editor.dom.createHTML('iframe', { src: e.data.url, allowfullscreen: 'allowfullscreen' }, ''));
                }
            });
        }
    });
});
